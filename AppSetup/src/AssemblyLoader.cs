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
			string s = AssemblyLoader.GetResourceName(executingAssembly);
			AssemblyLoader.resourceAssembly = Assembly.Load(s);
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
			string text = AssemblyLoader.GetResourceName(executingAssembly);
			// Prefix match, so a requested name that adds version or culture after the resource
			// name still resolves.
			if (args.Name.StartsWith(text))
			{
				// Each matching request reads and loads the embedded stream again.
				Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(text);
				byte[] array = ResourceReader.ReadBytes(97L, manifestResourceStream);
				return Assembly.Load(array);
			}
			return null;
		}

		private static string GetResourceName(Assembly assembly)
		{
			string text = assembly.FullName;
			int num = text.IndexOf(',');
			if (num >= 0)
			{
				text = text.Substring(0, num);
			}
			return text + '&' + '&';
		}

		private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
		{
			// Still null while the constructor's Load is running, so resource requests then get
			// null.
			if (AssemblyLoader.resourceAssembly != null)
			{
				string[] manifestResourceNames = AssemblyLoader.resourceAssembly.GetManifestResourceNames();
				foreach (string b in manifestResourceNames)
				{
					if (b == args.Name)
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
