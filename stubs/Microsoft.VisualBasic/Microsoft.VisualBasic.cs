// Stand-in for Microsoft.VisualBasic.dll: Debian's Mono ships it only as a reference assembly, so the
// program carries this small assembly of the same name with just the members its code calls.
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic
{
	public enum VbStrConv
	{
		Narrow
	}

	public static class Strings
	{
		/// <summary>Narrow: full-width forms (U+FF01 to U+FF5E) and the ideographic space become their narrow forms.</summary>
		public static string StrConv(string str, VbStrConv Conversion, int LocaleID)
		{
			StringBuilder sb = new StringBuilder(str);
			for (int i = 1; i <= sb.Length; i++)
			{
				if (sb[i - 1] >= '\uFF01' && sb[i - 1] <= '\uFF5E')
				{
					sb[i - 1] = (char)(sb[i - 1] - 0xFEE0);
				}
				else if (sb[i - 1] == '\u3000')
				{
					sb[i - 1] = ' ';
				}
			}
			return sb.ToString();
		}
	}
}

namespace Microsoft.VisualBasic.FileIO
{
	public static class FileSystem
	{
		public static void CreateDirectory(string directory)
		{
			Directory.CreateDirectory(directory);
		}
	}
}
