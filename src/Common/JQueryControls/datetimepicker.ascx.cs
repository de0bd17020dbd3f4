/*
 * Shows a text box with a picker icon for a year, year-month, date or time field. On the first
 * request Page_Load writes the stored value into the text box, formatted by the BaseClass.Convert
 * routine that matches sType, and disables the box and hides the icon when Enabled was set false.
 * SetJQueryDatetimepickerScript returns a ready-handler script that shows the icon, sets its
 * tooltip, image and year-range attributes, wires its click to the client datepicker, ympicker or
 * timepicker function, and copies sType, sMinuteType, cName and chkEmpty onto the input as
 * attributes. Properties must be set before this control's Load to affect the first render.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

public partial class Common_JQueryControls_datetimepicker : System.Web.UI.UserControl
{
	protected TextBox datetimepicker;
	protected HtmlImage imgDatetimepicker;

	/// <summary>
	/// Starts as RocDate, the value that the DefaultValue attribute names.
	/// </summary>
	private FieldTypes _sType = FieldTypes.RocDate;
	/// <summary>
	/// Left at the enum's first value, minute, which the DefaultValue attribute on sMinuteType also
	/// names.
	/// </summary>
	private TimeInterval _sMinuteType;
	private bool _chkEmpty;

	//保存元件的值
	private string _sValue = "";
	/// <summary>
	/// Empty means no cName attribute is written to the input.
	/// </summary>
	private string _cName = "";
	private int _afterYears = 10;
	private int _beforeYears = 50;
	private bool _bEnable = true;

	public enum FieldTypes
	{
		AdYear,
		RocYear,
		RocYM,
		AdYM,
		AdDate,
		RocDate,
		Time
	}
	
	public enum TimeInterval
	{
		minute,
		ten,
		quarter,
		half
	}

	/// <summary>
	/// DefaultValue only informs designers and serializers; the actual starting value comes from
	/// the field initializer.
	/// </summary>
	[System.ComponentModel.DefaultValue(typeof(FieldTypes), "RocDate")]
	public FieldTypes sType
	{
		set { this._sType = value; }
		get { return this._sType; }
	}

	[System.ComponentModel.DefaultValue(typeof(TimeInterval), "minute")]
	public TimeInterval sMinuteType
	{
		set { this._sMinuteType = value; }
		get { return this._sMinuteType; }
	}

	public string cName
	{
		set { this._cName = value; }
		get { return this._cName; }
	}

	public bool chkEmpty
	{
		set { this._chkEmpty = value; }
		get { return this._chkEmpty; }
	}

	public string Value
	{
		// Separators are stripped on both set and get, so '08:30' becomes '0830'; the getter reads
		// the text box, so it returns what is displayed or posted rather than the stored field.
		set { this._sValue = value.Replace("/","").Replace(":",""); }
		get { return this.datetimepicker.Text.Replace("/", "").Replace(":", ""); }
	}

	public bool Enabled
	{
		set { this._bEnable = value; }
	}

	public string inputID
	{
		get { return this.datetimepicker.ClientID; }
	}

	/// <summary>
	/// Written only onto the date and year-month icons for the client picker; the time icon carries
	/// no range.
	/// </summary>
	public int beforeYears
	{
		set { this._beforeYears = value; }
	}

	public int afterYears
	{
		set { this._afterYears = value; }
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		// Text and enablement are applied only on the first request; on postback the text box
		// keeps the value the user posted.
		if (!this.IsPostBack)
		{
			// Year types show the stored digits unchanged; every other type is formatted by
			// BaseClass.Convert, and all seven enum values are covered.
			switch (_sType)
			{
				case FieldTypes.AdYear :
				case FieldTypes.RocYear:
					this.datetimepicker.Text = this._sValue;
					break;
				case FieldTypes.AdYM:
					this.datetimepicker.Text = BaseClass.Convert.ConvAdYM(this._sValue);
					break;
				case FieldTypes.RocYM:
					this.datetimepicker.Text = BaseClass.Convert.ConvRocYM(this._sValue);
					break;
				case FieldTypes.AdDate:
					this.datetimepicker.Text = BaseClass.Convert.ConvAdDate(this._sValue);
					break;
				case FieldTypes.RocDate:
					this.datetimepicker.Text = BaseClass.Convert.ConvRocDate(this._sValue);
					break;
				case FieldTypes.Time:
					this.datetimepicker.Text = BaseClass.Convert.ConvTime(this._sValue);
					break;
			}

			// Hiding the icon as well keeps the picker from being opened on a disabled field.
			if (!_bEnable)
			{
				this.datetimepicker.Enabled = false;
				this.imgDatetimepicker.Visible = false;
			}
		}
	}

	protected string SetJQueryDatetimepickerScript()
	{
		StringBuilder sbAddScript = new StringBuilder(512);

		sbAddScript.AppendLine("<script type='text/javascript'>");

		sbAddScript.AppendLine("    $(function() {");

		// AdYear and RocYear match no case, so no script is emitted for the icon and it is neither
		// shown nor wired.
		switch (_sType)
		{
			case FieldTypes.AdDate:
			case FieldTypes.RocDate:
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').show();");
				// The year range travels as attributes on the icon for the client datepicker to
				// read.
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').attr({'alt':'請選擇日期','title':'請選擇日期','src':'" + base.ResolveClientUrl("~/Data/Images/16/calendar.png") + "','beforeYears':'" + this._beforeYears + "','afterYears':'" + this._afterYears + "'});");
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').click(function(e){");
				sbAddScript.AppendLine("    \t\t    var x = $(this).offset().left;  ");
				sbAddScript.AppendLine("    \t\t    var y = $(this).offset().top;  ");
				sbAddScript.AppendLine("    \t\t    datepicker($(this),x,y);");
				sbAddScript.AppendLine("    \t\t});");
				break;
			case FieldTypes.RocYM:
			case FieldTypes.AdYM:
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').show();");
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').attr({'alt':'請選擇年月','title':'請選擇年月','src':'" + base.ResolveClientUrl("~/Data/Images/16/other/calendar_ym.png") + "','beforeYears':'" + this._beforeYears + "','afterYears':'" + this._afterYears + "'});");
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').click(function(){");
				sbAddScript.AppendLine("    \t\t    var x = $(this).offset().left;  ");
				sbAddScript.AppendLine("    \t\t    var y = $(this).offset().top;  ");
				sbAddScript.AppendLine("    \t\t    ympicker($(this),x,y);");
				sbAddScript.AppendLine("    \t\t});");
				break;
			case FieldTypes.Time:
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').show();");
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').attr({'alt':'請選擇時間','title':'請選擇時間','src':'" + base.ResolveClientUrl("~/Data/Images/16/time.png") + "'});");
				sbAddScript.AppendLine("    \t\t$('#" + this.imgDatetimepicker.ClientID + "').click(function(){");
				sbAddScript.AppendLine("    \t\t    var x = $(this).offset().left;  ");
				sbAddScript.AppendLine("    \t\t    var y = $(this).offset().top;  ");
				// The interval is passed as its lowercase enum name, one of 'minute', 'ten',
				// 'quarter' or 'half'.
				switch (_sMinuteType)
				{
					case TimeInterval.minute:
						sbAddScript.AppendLine("    \t\t    timepicker($(this),x,y,'minute');");
						break;
					case TimeInterval.ten:
						sbAddScript.AppendLine("    \t\t    timepicker($(this),x,y,'ten');");
						break;
					case TimeInterval.quarter:
						sbAddScript.AppendLine("    \t\t    timepicker($(this),x,y,'quarter');");
						break;
					case TimeInterval.half:
						sbAddScript.AppendLine("    \t\t    timepicker($(this),x,y,'half');");
						break;
				}
				sbAddScript.AppendLine("    \t\t});");
				break;
		}

		// These two attributes are written for every type, so sMinuteType appears even when the
		// field is not a time.
		sbAddScript.AppendLine("    \t\t$('#" + this.datetimepicker.ClientID + "').attr('sType','" + this._sType.ToString() + "');");
		sbAddScript.AppendLine("    \t\t$('#" + this.datetimepicker.ClientID + "').attr('sMinuteType','" + this._sMinuteType.ToString() + "');");

		if(this._cName!="")
		{
				sbAddScript.AppendLine("    \t\t$('#" + this.datetimepicker.ClientID + "').attr('cName','" + this._cName + "');");
		}

		// Only a true value is written, as the string 'true'; a false flag leaves the attribute
		// absent.
		if (this._chkEmpty)
		{
			sbAddScript.AppendLine("    \t\t$('#" + this.datetimepicker.ClientID + "').attr('chkEmpty','" + this._chkEmpty.ToString().ToLower() + "');");
		}

		sbAddScript.AppendLine("    });");

		sbAddScript.AppendLine("</script>");

		return sbAddScript.ToString();
	}
}
