/*
 * Resolves numeric offsets to strings from a byte table loaded once from an embedded resource.
 * Every ReadString call in these files goes through it.
 */
using System;
using System.IO;
using System.Text;


namespace App.Setup
{
	internal class StringLookup
	{
		/// <summary>
		/// Filled by the static constructor. While it is null, ReadString returns the offset as
		/// decimal text.
		/// </summary>
		internal static readonly byte[] Data;
		internal readonly int Offset;
		static StringLookup()
		{
			if (StringLookup.Data == null)
			{
				string text = "Rm9ybXNNYW5hZ2VyJA==";
				byte[] array = Convert.FromBase64String(text);
				text = Encoding.UTF8.GetString(array, 0, array.Length);
				Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
				StringLookup.Data = ResourceReader.Read(97L, manifestResourceStream);
			}
		}

		/// <summary>
		/// The byte at num is a length prefix. A clear high bit gives a one-byte length up to 127;
		/// bits 10 give a 14-bit length over two bytes; bits 11 give a 30-bit length over four
		/// bytes. The length counts bytes of UTF-16 text, so 0x81 0x10 means 272 bytes, or 136
		/// characters. A length below 1 yields the empty string, and results are interned.
		/// </summary>
		internal static string ReadString(int num)
		{
			if (StringLookup.Data == null)
				return num.ToString();
			int num2 = 0;
			if ((StringLookup.Data[num] & 128) == 0)
			{
				num2 = (int)StringLookup.Data[num];
				num++;
			}
			else
			{
				if ((StringLookup.Data[num] & 64) == 0)
				{
					num2 = ((int)StringLookup.Data[num] & 0x7F) << 8;
					num2 |= (int)StringLookup.Data[num + 1];
					num += 2;
				}
				else
				{
					num2 = ((int)StringLookup.Data[num] & 0x3F) << 24;
					num2 |= (int)StringLookup.Data[num + 1] << 16;
					num2 |= (int)StringLookup.Data[num + 2] << 8;
					num2 |= (int)StringLookup.Data[num + 3];
					num += 4;
				}
			}
			if (num2 < 1)
			{
				return string.Empty;
			}
			string @string = Encoding.Unicode.GetString(StringLookup.Data, num, num2);
			return string.Intern(@string);
		}
	}
}
