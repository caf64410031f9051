using System;
using System.IO;
using System.Reflection;

namespace App.Setup
{
	internal class AssemblyLoader
	{
		static AssemblyLoader()
		{
			// Handlers must be attached before the Load below, since that name is only found
			// through OnAssemblyResolve.
			AppDomain.CurrentDomain.ResourceResolve += AssemblyLoader.OnResourceResolve;
			AppDomain.CurrentDomain.AssemblyResolve += AssemblyLoader.OnAssemblyResolve;
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string resourceName = AssemblyLoader.GetResourceName(executingAssembly);
			AssemblyLoader.resourceAssembly = Assembly.Load(resourceName);
		}

		/// <summary>
		/// Empty on purpose: calling it forces the static constructor to run.
		/// </summary>
		internal static void Warmup()
		{
		}

		private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string resourceName = AssemblyLoader.GetResourceName(executingAssembly);
			// Prefix match, so a requested name that adds version or culture after the resource
			// name still resolves.
			if (args.Name.StartsWith(resourceName))
			{
				// Each matching request reads and loads the embedded stream again.
				Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(resourceName);
				byte[] assemblyBytes = ResourceReader.ReadBytes(97L, manifestResourceStream);
				return Assembly.Load(assemblyBytes);
			}
			return null;
		}

		private static string GetResourceName(Assembly assembly)
		{
			string name = assembly.FullName;
			int commaIndex = name.IndexOf(',');
			if (commaIndex >= 0)
			{
				name = name.Substring(0, commaIndex);
			}
			return name + '&' + '&';
		}

		private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
		{
			// Still null while the constructor's Load is running, so resource requests then get
			// null.
			if (AssemblyLoader.resourceAssembly != null)
			{
				string[] manifestResourceNames = AssemblyLoader.resourceAssembly.GetManifestResourceNames();
				foreach (string resourceName in manifestResourceNames)
				{
					if (resourceName == args.Name)
					{
						return AssemblyLoader.resourceAssembly;
					}
				}
				return null;
			}
			return AssemblyLoader.resourceAssembly;
		}

		private static readonly Assembly resourceAssembly;
	}
}
