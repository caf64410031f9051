using System.IO;

namespace App.Tipping
{
	/// <summary>
	/// Reads the encrypted resources. Their decoder is not part of this build, so every table
	/// is treated as absent: null, and LocalizedText then answers each id as its decimal text.
	/// </summary>
	internal class ResourceLoader
	{
		internal static byte[] B(long key, Stream stream)
		{
			return null;
		}
	}

	/// <summary>EmbeddedAssemblyLoader's name for ResourceLoader.</summary>
	internal class D : ResourceLoader
	{
	}
}
