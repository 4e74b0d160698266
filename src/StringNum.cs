using System;
using System.Text.RegularExpressions;

namespace CSV_Handler
{
	///<summary>A string that compares in natural order: runs of digits by their number, the rest as text ignoring case.</summary>
	public class StringNum
	{
		private string[] _Parts_;

		public StringNum(string st)
		{
			_Parts_ = Regex.Split(st, "([0-9]+)");
		}

		public int CompareTo(StringNum other)
		{
			int c;
			for (int _0_ = 1; _0_ <= _Parts_.Length && _0_ <= other._Parts_.Length; _0_++)
			{
				string a = _Parts_[_0_ - 1];
				string b = other._Parts_[_0_ - 1];
				if (_0_ % 2 == 0)
				{
					a = a.TrimStart('0');
					b = b.TrimStart('0');
					c = a.Length.CompareTo(b.Length);
					if (c == 0)
					{
						c = string.CompareOrdinal(a, b);
					}
				}
				else
				{
					c = string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
				}
				if (c != 0)
				{
					return c;
				}
			}
			return _Parts_.Length.CompareTo(other._Parts_.Length);
		}
	}
}
