using System;
using System.IO;
using System.Web.UI;

/// <summary>
/// The base of the site's pages.
/// </summary>
public class ProjBasePage : Page
{
	/// <summary>
	/// A query-string value as T, or oDefault when it is missing or empty.
	/// </summary>
	public T GetQueryString<T>(string sName, T oDefault)
	{
		string sValue = Request.QueryString[sName];
		if (string.IsNullOrEmpty(sValue))
			return oDefault;
		return (T)Convert.ChangeType(sValue, typeof(T));
	}

	public string GetPageFileName()
	{
		return Path.GetFileName(Request.Path);
	}

	/// <summary>
	/// The group ids for "PG_GRPID in (...)": sGroupId, or the current user's group when it is empty.
	/// </summary>
	public static string GetAuthorityQueryString(string sGroupId)
	{
		if (sGroupId == "")
			sGroupId = UserInfo.GetCurrent().login_Group;
		return "'" + sGroupId.Replace("'", "''") + "'";
	}
}
