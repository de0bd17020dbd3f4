// Compile-time stand-in for ASP.global_asax, the class that the host generates from Global.asax;
// the code-behind names it only to type ApplicationInstance.
namespace ASP
{
	public class global_asax : System.Web.HttpApplication
	{
	}
}
