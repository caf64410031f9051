using System.IO;

namespace App.Setup
{
	/// <summary>
	/// Reader of the assembly's hidden resources. Their decoding is not part of this build,
	/// so every table reads as absent.
	/// </summary>
	internal static class ResourceReader
	{
		internal static byte[] Read(long key, Stream stream)
		{
			return null;
		}

		internal static byte[] ReadBytes(long key, Stream stream)
		{
			return null;
		}
	}
}
