using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

/// <summary>
/// The site's settings, read from Web.config.
/// </summary>
public static class ProjSettings
{
	public enum DsnKinds
	{
		Core
	}

	/// <summary>
	/// Error text shown to the user; "@" stands for the error's own message.
	/// </summary>
	public static string ErrorMsg
	{
		get { return ConfigurationManager.AppSettings["ErrorMsg"]; }
	}

	/// <summary>
	/// The PGM_SYSTYPE and PG_SYSTYPE value of this system.
	/// </summary>
	public static string SystemKind
	{
		get { return ConfigurationManager.AppSettings["SystemKind"]; }
	}

	public static bool ClientDebugMode
	{
		get { return ConfigurationManager.AppSettings["ClientDebugMode"] == "true"; }
	}

	/// <summary>
	/// Session time-out in minutes.
	/// </summary>
	public static int Timeout
	{
		get { return (int)((SessionStateSection)WebConfigurationManager.GetSection("system.web/sessionState")).Timeout.TotalMinutes; }
	}

	/// <summary>
	/// The ODBC connection string of a database; |DataDirectory| becomes the site's App_Data folder.
	/// </summary>
	public static string GetOdbcConnSettings(DsnKinds eKind)
	{
		string sConn = ConfigurationManager.ConnectionStrings[eKind.ToString()].ConnectionString;
		return sConn.Replace("|DataDirectory|", HttpRuntime.AppDomainAppPath + "App_Data");
	}

	/// <summary>
	/// An absolute URL, protocol and host included, of a path under the site ("~/a.aspx", "/a.aspx" or "a.aspx").
	/// </summary>
	public static string ResoveURL(string sUrl, Page oPage)
	{
		if (sUrl.Contains("://"))
			return sUrl;
		string sPath = sUrl.StartsWith("/") ? sUrl : VirtualPathUtility.ToAbsolute("~/" + sUrl.TrimStart('~', '/'));
		return oPage.Request.Url.GetLeftPart(UriPartial.Authority) + sPath;
	}
}
