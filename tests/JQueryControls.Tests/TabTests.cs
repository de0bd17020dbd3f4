/*
 * Checks the tab control as Default.aspx renders it for signed-in users, and as a tab test page
 * renders it from names and targets in the query string. The cases cover which programs a group
 * sees, picking the opened tab, the title and drop-down title, the page remembered in a cookie,
 * and the error texts for bad input.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

public class TabTests
{
	private static string Tabs(string sPage)
	{
		// Joins the text of every list-item link with commas, so one assertion compares the whole
		// visible tab list in order.
		return string.Join(",", Regex.Matches(sPage, "<li><a href='[^']*'>([^<]*)</a></li>").Cast<Match>().Select(m => m.Groups[1].Value));
	}

	[Fact]
	public void ProgramTabsFollowGroupKindEnabledAndTestingRules()
	{
		// The visible set depends on the signed-in group: G01 sees two tabs, administrator four
		// and G02 only one.
		Assert.Equal("基本資料,明細資料", Tabs(new Site().SignIn("u1", "G01").Get("Default.aspx")));
		Assert.Equal("基本資料,明細資料,權限設定,他組作業", Tabs(new Site().SignIn("adm", "administrator").Get("Default.aspx")));
		Assert.Equal("他組作業", Tabs(new Site().SignIn("u2", "G02").Get("Default.aspx")));
	}

	[Fact]
	public void SelectPicksTheFirstTabByProgramIdOrName()
	{
		Site oSite = new Site().SignIn("u1", "G01");
		Assert.Contains("selected: 1,", oSite.Get("Default.aspx?select=T02"));
		Assert.DoesNotContain("selected: ", oSite.Get("Default.aspx"));
		Assert.Contains("selected: 1,", oSite.Get("TestPages/Tab.aspx?name=基本資料,明細資料&url=~/Programs/T01.html,~/Programs/T02.html&select=T02"));
	}

	[Fact]
	public void TitleIdShowsTheProgramName()
	{
		Assert.Matches("divTitle ui-widget-header dtml\"[^>]*>元件範例</div>", new Site().SignIn("u1", "G01").Get("Default.aspx"));
	}

	[Fact]
	public void DropDownTitleListsSeveralChildrenOrNamesTheOnlyOne()
	{
		string sPage = new Site().SignIn("u1", "G01").Get("Default.aspx");
		Assert.Matches("共用作業 ></div><div style=\"float:left\"><select class=\"selectDDL\">"
			+ "<option value=\"http://[^\"]+/Default.aspx\" selected=\"selected\">元件範例</option>"
			+ "<option value=\"http://[^\"]+/Example2.aspx\" >第二版範例</option></select>", sPage);
		sPage = new Site().SignIn("u1", "G01").Get("TestPages/Tab.aspx?name=a&url=b&parent=M02&now=R01");
		Assert.Contains(">報表作業 > 月報表</div>", sPage);
		Assert.DoesNotContain("selectDDL\"", sPage);
	}

	[Fact]
	public void RememberedPageRedirectsOnlyWithinTheHost()
	{
		Site oSite = new Site().SignIn("u1", "G01");
		// The cookie name joins the user id, the parent id M01 and ddl, and its URL-encoded value
		// is the remembered page. A same-host path gives a 302 to that page, and another host's
		// URL is ignored with a 200. When the current page itself is remembered, the response
		// carries a client-side host check instead.
		oSite.Cookies.Add(Site.BaseUrl, new Cookie("u1_M01_ddl", "%2FExample2.aspx"));
		HttpResponseMessage oResponse = oSite.Send(new HttpRequestMessage(HttpMethod.Get, "Default.aspx"));
		Assert.Equal(HttpStatusCode.Found, oResponse.StatusCode);
		Assert.EndsWith("/Example2.aspx", oResponse.Headers.Location.ToString());

		oSite.Cookies.Add(Site.BaseUrl, new Cookie("u1_M01_ddl", "http%3A%2F%2Fother.example%2FExample2.aspx"));
		Assert.Equal(HttpStatusCode.OK, oSite.Send(new HttpRequestMessage(HttpMethod.Get, "Default.aspx")).StatusCode);

		oSite.Cookies.Add(Site.BaseUrl, new Cookie("u1_M01_ddl", "%2FDefault.aspx"));
		Assert.Contains("document.location.host+'/Default.aspx')>-1)", oSite.Get("Default.aspx"));
	}

	[Fact]
	public void UnequalCountsAndEmptyNameShowErrors()
	{
		Site oSite = new Site().SignIn("u1", "G01");
		// Each error text starts with the control's element id, and the tab positions in the
		// second and third cases count from 1.
		Assert.Contains("_divTabs 頁籤名稱與對應目標數量不合", oSite.Get("TestPages/Tab.aspx?name=a,b&url=x"));
		Assert.Contains("_divTabs 第2個頁籤名稱不得為空", oSite.Get("TestPages/Tab.aspx?name=a,&url=x,y"));
		Assert.Contains("_divTabs 第1個頁籤對應目標不得為空", oSite.Get("TestPages/Tab.aspx?name=a&url="));
	}
}
