/*
 * Builds a collapsible accordion from titled child controls registered through add. Titles are
 * joined into one comma-separated string and the controls kept in a parallel list, so the i-th
 * title and the i-th control form one pane; add must therefore run before this control's Load. On
 * Load each pane becomes an h3 holding a link with the title, followed by a div holding the
 * control, both appended to divAccordion, and SetJQueryAccordionScript returns the script that
 * turns divAccordion into a jQuery UI accordion.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

public partial class Common_JQueryControls_accordion : System.Web.UI.UserControl
{
	protected HtmlGenericControl divAccordion;

	private string _sAccrodionName = "";
	List<Control> _controlArray = new List<Control>();
	
	/// <summary>
	/// The title is later split on commas, so a comma inside a title yields two titles and shifts
	/// its pairing with the controls.
	/// </summary>
	public void add(string AccrodionName, Control ControlEx)
	{
		if (this._sAccrodionName == "")
		{
			this._sAccrodionName = AccrodionName;
		}
		else
		{
			this._sAccrodionName = this._sAccrodionName + "," + AccrodionName;
		}

		this._controlArray.Add(ControlEx);
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		if (this._controlArray.Count > 0)
		{
			this.SetJQueryAccordion();
		}
	}

	protected void SetJQueryAccordion()
	{
		string sMsg = "";

		try
		{
			for (int i = 0; i < _sAccrodionName.Split(',').Length; i++)
			{
				HtmlGenericControl divAccrodionTitle = new HtmlGenericControl();
				divAccrodionTitle.TagName = "h3";

				HtmlAnchor haAccrodionLabel = new HtmlAnchor();
				haAccrodionLabel.HRef = "#";
				haAccrodionLabel.InnerText = _sAccrodionName.Split(',')[i];

				
				HtmlGenericControl divAccrodionItem = new HtmlGenericControl();
				divAccrodionItem.TagName = "div";
				// The index suffix keeps each pane's id distinct within this control.
				divAccrodionItem.ID = "divAccrodionItem" + i;
				divAccrodionItem.Attributes["class"] = "Accrodion";
				
				divAccrodionTitle.Controls.Add(haAccrodionLabel);

				// A null control still gets a title and an empty pane.
				if (_controlArray[i] != null)
				{
					divAccrodionItem.Controls.Add(_controlArray[i]);
				}

				this.divAccordion.Controls.Add(divAccrodionTitle);
				this.divAccordion.Controls.Add(divAccrodionItem);
			}
		}
		catch (Exception ex)
		{
			// Any failure while building replaces divAccordion's contents with
			// ProjSettings.ErrorMsg, its '@' replaced by the exception message.
			sMsg = ProjSettings.ErrorMsg.Replace("@",ex.Message);
		}

		if (sMsg != "")
		{
			this.divAccordion.InnerText = sMsg;
		}
	}

	protected string SetJQueryAccordionScript()
	{
		StringBuilder sbAddScript = new StringBuilder(512);

		sbAddScript.AppendLine("<script type='text/javascript'>");

		sbAddScript.AppendLine("    $(function() {");
		// ClientID is used so the selector matches the id as rendered inside naming containers.
		sbAddScript.AppendLine("          $('#" + this.divAccordion.ClientID + "').accordion({");
		sbAddScript.AppendLine("              autoHeight: false,");
		sbAddScript.AppendLine("              active: 99,");
		sbAddScript.AppendLine("              collapsible: true,");
		sbAddScript.AppendLine("              navigation: true");
		sbAddScript.AppendLine("           });");
		sbAddScript.AppendLine("    });");

		sbAddScript.AppendLine("</script>");

		return sbAddScript.ToString();
	}
}
