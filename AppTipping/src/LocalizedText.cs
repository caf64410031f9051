/*
 * Loads a byte table once, in the static constructor, from an embedded manifest resource passed
 * through ResourceLoader.B. It then serves interned strings by byte offset, each stored as a
 * length prefix followed by UTF-16 bytes.
 */
using System;
using System.Reflection;
using System.Text;

namespace App.Tipping
{
	internal class LocalizedText
	{
		internal static readonly byte[] stringData;

		internal readonly int instanceId;

		static LocalizedText()
		{
			if (stringData == null)
			{
				string text = "QXBwVUlDdHJsJA==";
				byte[] bytes = Convert.FromBase64String(text);
				text = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
				System.IO.Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
				stringData = ResourceLoader.B(97L, manifestResourceStream);
			}
		}

		internal static string K(int index) { return GetString(index); }

		internal static string GetString(int index)
		{
			// If the table failed to load, the offset itself is returned as text.
			if (stringData == null) return index.ToString();
			int num = 0;
			// A clear high bit means a one-byte length, 10 in the top bits means a two-byte
			// length, and 11 means a four-byte length. For example, bytes 0x81 0x04 give
			// (0x01<<8)|0x04 = 260.
			if ((stringData[index] & 0x80) == 0)
			{
				num = stringData[index];
				index++;
			}
			else if ((stringData[index] & 0x40) == 0)
			{
				num = (stringData[index] & -129) << 8;
				num |= stringData[index + 1];
				index += 2;
			}
			else
			{
				num = (stringData[index] & -193) << 24;
				num |= stringData[index + 1] << 16;
				num |= stringData[index + 2] << 8;
				num |= stringData[index + 3];
				index += 4;
			}
			if (num < 1)
			{
				return string.Empty;
			}
			// The length counts bytes, not characters, so 260 bytes decode to 130 characters.
			string s = Encoding.Unicode.GetString(stringData, index, num);
			return string.Intern(s);
		}
	}
}
