/*
 * Checks the date-time picker test page, driven by the type, value and enabled query values. The
 * text box shows the value with separators, the script records the type and the icon follows the
 * type. A postback reports the posted text without separators, and disabling hides the icon.
 */
using System.Collections.Generic;
using Xunit;

public class DatetimepickerTests
{
	private const string Page = "TestPages/Datetimepicker.aspx";

	[Fact]
	public void EachTypeShowsItsValueAndIcon()
	{
		// Columns are type, given value, shown value and icon file. An empty icon means no icon is
		// shown, and an empty type renders as RocDate, so 1130305 shows as 113/03/05.
		string[,] aCases = {
			{ "AdYear", "2024", "2024", "" },
			{ "RocYear", "113", "113", "" },
			{ "AdYM", "202403", "2024/03", "calendar_ym.png" },
			{ "RocYM", "113/03", "113/03", "calendar_ym.png" },
			{ "AdDate", "20240305", "2024/03/05", "calendar.png" },
			{ "RocDate", "79/01/02", "79/01/02", "calendar.png" },
			{ "Time", "12:30", "12:30", "time.png" },
			{ "", "1130305", "113/03/05", "calendar.png" },
		};
		for (int i = 0; i < aCases.GetLength(0); i++)
		{
			string sPage = new Site().Get(Page + "?type=" + aCases[i, 0] + "&value=" + aCases[i, 1]);
			Assert.Contains("type=\"text\" value=\"" + aCases[i, 2] + "\"", sPage);
			Assert.Contains(".attr('sType','" + (aCases[i, 0] == "" ? "RocDate" : aCases[i, 0]) + "')", sPage);
			if (aCases[i, 3] == "")
				Assert.DoesNotContain(".show()", sPage);
			else
				Assert.Matches("\\.show\\(\\);[^\\n]*\\n[^\\n]*" + aCases[i, 3].Replace(".", "\\."), sPage);
		}
	}

	[Fact]
	public void PostbackValueIsThePostedTextWithoutSeparators()
	{
		Site oSite = new Site();
		string sPage = oSite.Get(Page + "?type=Time&value=0800");
		// The posted 23:59 comes back as [2359] in the label and stays 23:59 in the box.
		sPage = oSite.PostBack(Page, sPage, new Dictionary<string, string> { { "ctl00$Main$dtp$datetimepicker", "23:59" } });
		Assert.Contains("<span id=\"ctl00_Main_lblValue\">[2359]</span>", sPage);
		Assert.Contains("value=\"23:59\"", sPage);
	}

	[Fact]
	public void DisabledHidesTheIcon()
	{
		string sPage = new Site().Get(Page + "?type=AdDate&value=20240305&enabled=false");
		Assert.Matches("<input [^>]*disabled=\"disabled\"[^>]*id=\"ctl00_Main_dtp_datetimepicker\"|<input [^>]*id=\"ctl00_Main_dtp_datetimepicker\"[^>]*disabled=\"disabled\"", sPage);
		Assert.DoesNotContain("<img id=\"ctl00_Main_dtp_imgDatetimepicker\"", sPage);
	}
}
