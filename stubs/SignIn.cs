// Stand-in for the larger system's sign-in service: SignIn.axd?user=ID&group=GROUP puts that user
// into the session for UserInfo.GetCurrent(), then returns to ReturnUrl (or the site's root).
using System.Web;
using System.Web.SessionState;

public class SignIn : IHttpHandler, IRequiresSessionState
{
	public bool IsReusable
	{
		get { return true; }
	}

	public void ProcessRequest(HttpContext oContext)
	{
		UserInfo oUser = new UserInfo();
		oUser.login_UserId = oContext.Request.QueryString["user"] ?? "";
		oUser.login_Group = oContext.Request.QueryString["group"] ?? "";
		oContext.Session[UserInfo.SessionKey] = oUser;
		oContext.Response.Redirect(oContext.Request.QueryString["ReturnUrl"] ?? "~/");
	}
}
