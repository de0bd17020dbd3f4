/*
 * Builds the example page: on each load it fills the tab strip with six program ids, sets its
 * title, drop-down title and help icon, and gives the four pickers starting values. It also adds
 * two accordion sections, and the save button writes the pickers' values into a label.
 */
using System;
using System.Web.UI;

/// <summary>
/// The example page: the tab of program P01, the date and time pickers, the dialog and the accordion.
/// </summary>
public partial class _Default : ProjBasePage
{
	protected Common_JQueryControls_tab ucTab;
	protected Common_JQueryControls_accordion ucAccordion;
	protected Common_JQueryControls_datetimepicker dtpAdDate;
	protected Common_JQueryControls_datetimepicker dtpRocDate;
	protected Common_JQueryControls_datetimepicker dtpRocYM;
	protected Common_JQueryControls_datetimepicker dtpTime;
	protected System.Web.UI.WebControls.Label lblResult;

	protected void Page_Load(object sender, EventArgs e)
	{
		// Not every id becomes a visible tab: the tab tests see two tabs for group G01 and four
		// for administrator.
		foreach (string sPgmId in new string[] { "T01", "T02", "T03", "T04", "T05", "T06" })
		{
			ucTab.add(sPgmId);
		}
		ucTab.setTitleID("P01");
		ucTab.setDropDownTitle("M01", "P01");
		ucTab.setHelpIcon("說明", "Programs/Help.html");
		ucTab.FullScreen = true;

		dtpAdDate.Value = "2024/03/05";
		dtpRocDate.Value = "113/03/05";
		dtpRocYM.Value = "113/03";
		dtpTime.Value = "12:30";

		ucAccordion.add("使用說明", new LiteralControl("<p>點選圖示選擇日期、年月或時間。</p>"));
		ucAccordion.add("注意事項", new LiteralControl("<p>存檔前會先確認。</p>"));
	}

	protected void btnSave_Click(object sender, EventArgs e)
	{
		lblResult.Text = "已存檔：" + dtpAdDate.Value + " " + dtpRocDate.Value + " " + dtpRocYM.Value + " " + dtpTime.Value;
	}
}
