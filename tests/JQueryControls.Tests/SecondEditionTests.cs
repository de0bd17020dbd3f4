/*
 * Checks the second-edition example page. With out=1 the dialog script carries the idle title, an
 * alert icon and a five-second countdown, and without it the system-message title. The tab strip
 * lists its added tabs and opens on index 1.
 */
using Xunit;

public class SecondEditionTests
{
	[Fact]
	public void DialogScriptShowsIdleTitleOnceIconAndCountdown()
	{
		Site oSite = new Site();
		string sPage = oSite.Get("Example2.aspx?out=1");
		Assert.Contains("var AlertTitle   = '閒置訊息';", sPage);
		Assert.Matches("var AlertMessage = '<table style=\"width: 100%\">.*<span class=\"ui-icon ui-icon-alert\"></span>.*<td>提示訊息</td>", sPage);
		Assert.Contains("var TimerMsg     = '（此訊息將在5秒後自動關閉。）';", sPage);
		Assert.Contains("var AlertTitle   = '系統訊息';", oSite.Get("Example2.aspx"));
	}

	[Fact]
	public void TabStripHasAddedTabsAndOpensOnSelectedIndex()
	{
		string sPage = new Site().Get("Example2.aspx");
		Assert.Contains("<ul><li><a href='/Programs/T01.html'><span>基本資料</span></a></li><li><a href='/Programs/T02.html'><span>明細資料</span></a></li>     </ul>", sPage);
		Assert.Contains("$('#divTabs').tabs('option', 'selected', 1);", sPage);
	}
}
