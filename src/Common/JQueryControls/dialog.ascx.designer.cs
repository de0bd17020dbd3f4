using System.Web;
using System.Web.Profile; 
using System.Data.SqlClient;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Caching;

public partial class Common_JQueryControls_dialog : System.Web.UI.UserControl	{
	
	#region HtmlControl

	protected global::System.Web.UI.HtmlControls.HtmlInputButton openBlockUI;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton closeBlockUI;
	
	protected global::System.Web.UI.HtmlControls.HtmlInputButton openAlert;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl pAlertMsg;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton closeAlert;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl pTimerMsg;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAlertDialog;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton openConfirm;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidConfirm;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl pConfirmMsg;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton confirmOK;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton confirmCancel;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl divConfirmDialog;

	protected global::System.Web.UI.HtmlControls.HtmlInputButton openCalendar;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton openYMCalendar;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton openClock;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidDatepickerX;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidDatepickerY;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidRegion;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidType;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidInterval;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidTrigger;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidFrame;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidOpen;

	#endregion

	protected new DefaultProfile Profile { get { return ( DefaultProfile ) Context.Profile; }}
	protected new ASP.global_asax ApplicationInstance {get {return (ASP.global_asax)Context.ApplicationInstance;}}
}
