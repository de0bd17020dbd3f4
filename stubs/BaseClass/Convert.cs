// Stand-in for the maker's base library (BaseClass.Convert), which no registry serves:
// only the members this site calls, written from their callers.
namespace BaseClass
{
	/// <summary>
	/// Puts the separators back into bare digits: 20230501 -> 2023/05/01, 1120501 -> 112/05/01,
	/// 11205 -> 112/05, 1230 -> 12:30. A value too short for its separators is returned as it is.
	/// </summary>
	public static class Convert
	{
		public static string ConvAdYM(string sValue) { return Split(sValue, "/", 2); }
		public static string ConvRocYM(string sValue) { return Split(sValue, "/", 2); }
		public static string ConvAdDate(string sValue) { return Split(sValue, "/", 4, 2); }
		public static string ConvRocDate(string sValue) { return Split(sValue, "/", 4, 2); }

		public static string ConvTime(string sValue)
		{
			return sValue.Length < 3 ? sValue : sValue.Substring(0, 2) + ":" + Split(sValue.Substring(2), ":", 2);
		}

		/// <summary>
		/// Inserts sSep before each of the given counts of digits from the right end.
		/// </summary>
		private static string Split(string sValue, string sSep, params int[] aFromRight)
		{
			foreach (int iLen in aFromRight)
			{
				if (sValue.Length <= iLen)
					return sValue;
			}
			foreach (int iLen in aFromRight)
			{
				sValue = sValue.Insert(sValue.Length - iLen, sSep);
			}
			return sValue;
		}
	}
}
