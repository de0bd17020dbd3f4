// Stand-in for the maker's base library (BaseClass.Data), which no registry serves:
// only the members this site calls, over System.Data.Odbc with "?" parameters.
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;

namespace BaseClass.Data
{
	public class DBParam
	{
		public string Name;
		public object Value;

		public DBParam(string sName, object oValue)
		{
			Name = sName;
			Value = oValue;
		}
	}

	/// <summary>
	/// Parameters in the order of the "?" marks they fill.
	/// </summary>
	public class DBParams : List<DBParam>
	{
	}

	public class DB
	{
		private string _sConnectionString;

		public static DB CreateDB(string sConnectionString)
		{
			DB oDB = new DB();
			oDB._sConnectionString = sConnectionString;
			return oDB;
		}

		/// <summary>
		/// Fills dtblData; true when it has rows.
		/// </summary>
		public bool Query(ref DataTable dtblData, string strSQL, DBParam[] aParams)
		{
			using (OdbcConnection oConn = new OdbcConnection(_sConnectionString))
			using (OdbcCommand oCmd = new OdbcCommand(strSQL, oConn))
			{
				foreach (DBParam oParam in aParams)
				{
					oCmd.Parameters.AddWithValue(oParam.Name, oParam.Value);
				}
				dtblData = new DataTable();
				new OdbcDataAdapter(oCmd).Fill(dtblData);
			}
			return dtblData.Rows.Count > 0;
		}

		/// <summary>
		/// The first row; true when there is one.
		/// </summary>
		public bool Query(ref DataRow oRow, string strSQL, DBParam[] aParams)
		{
			DataTable dtblData = null;
			bool bFound = Query(ref dtblData, strSQL, aParams);
			oRow = bFound ? dtblData.Rows[0] : null;
			return bFound;
		}

		/// <summary>
		/// The first field of the first row, or oDefault when there is none or it is null.
		/// </summary>
		public T QueryFld<T>(string strSQL, DBParam[] aParams, T oDefault)
		{
			DataRow oRow = null;
			if (!Query(ref oRow, strSQL, aParams) || oRow.IsNull(0))
				return oDefault;
			return (T)System.Convert.ChangeType(oRow[0], typeof(T));
		}
	}
}
