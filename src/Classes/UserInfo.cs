using System;
using System.Web;

/// <summary>
/// The signed-in user, kept in the session by the sign-in service.
/// </summary>
[Serializable]
public class UserInfo
{
	public const string SessionKey = "UserInfo";

	public string login_UserId = "";
	public string login_Group = "";

	/// <summary>
	/// The current user; one with no id and no group when nobody has signed in.
	/// </summary>
	public static UserInfo GetCurrent()
	{
		UserInfo oUser = HttpContext.Current.Session[SessionKey] as UserInfo;
		return oUser ?? new UserInfo();
	}
}
