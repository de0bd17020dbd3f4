/*
 * Builds the markup and startup script for a jQuery UI tab strip whose tabs, right-hand title,
 * left-hand breadcrumb or drop-down, and help icon are collected into private string fields by
 * calls from the hosting page. Tabs come either from a name and URL pair or from a program id
 * looked up in SYS_PGM, filtered by the current user's group, enabled flag and testing flag;
 * names, URLs and ids are kept as comma-joined lists that must stay in step. Page_Load registers
 * the select-menu stylesheet and script, and may redirect to a drop-down page remembered in a
 * cookie. SetJQueryTab must run before SetJQueryTabScript, since only it sets the starting tab
 * that the script reads.
 */
using System;
using BaseClass.Data;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Data.Odbc;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;

/// <summary>
/// The setters (add, setTitle*, setDropDownTitle*, setHelpIcon, EnableRedirect, FullScreen) must be
/// called before rendering; no field is ever reset, so repeated calls accumulate or overwrite.
/// </summary>
public class Common_JQueryControls_tab : System.Web.UI.UserControl
{
    /// <summary>
    /// _sTabName and _sTabUrl are comma-joined lists whose nth entries form one tab; a comma inside
    /// a name or URL splits it into two entries.
    /// </summary>
    private string _sTabName = "";          //頁籤文字
    private string _sTabUrl = "";           //頁籤URL
    private string _sTabTitleHTML = "";     //頁籤說明
    private string _sTabDropDownTitleHTML = "";     //頁籤下拉
    private string _sTabHelpIconHTML = "";     //頁籤Help
    /// <summary>
    /// Filled only by add(PGM_ID), one id per added tab, so its entry count matches the tab count
    /// only when every tab came from that overload.
    /// </summary>
    private string _sTabPGMID = "";         //頁籤作業代號，用來給工作選單連結過來時判斷起始頁籤用
    /// <summary>
    /// Zero-based index as text; while empty, the selected option is left out of the script.
    /// </summary>
    private string _sTabSelectNum = "";     //起始頁籤
    private bool _bEnableRedirect = true;           //是否進行跳轉
    private bool _bFullScreen = false;      //是否採用全螢幕有 - 號方式
    /// <summary>
    /// Set by the drop-down setters; it becomes part of the drop-down cookie name used by Page_Load
    /// and by the select's change handler.
    /// </summary>
    private string _sParentID = "";
    /// <summary>
    /// Built in Page_Load as userId_parentId_ddl and read again in SetJQueryTabScript.
    /// </summary>
    private string sCookieName = "";
    protected System.Web.UI.HtmlControls.HtmlGenericControl divTabs;


    /// <summary>
    /// 自訂的add，可以利用此function在後端的頁面新增頁籤
    /// </summary>
    /// <param name="TabName">頁籤名稱</param>
    /// <param name="TabUrl">頁籤URL</param>
    public void add(string TabName, string TabUrl)
    {
        // Names and URLs grow together, so add("A","a.aspx") then add("B","b.aspx") leaves "A,B"
        // and "a.aspx,b.aspx"; the URL is stored exactly as passed.
        if (_sTabName == "")
            _sTabName = TabName;
        else
            _sTabName = _sTabName + "," + TabName;
        if (_sTabUrl == "")
            _sTabUrl = TabUrl;
        else
            _sTabUrl = _sTabUrl + "," + TabUrl;
    }

    /// <summary>
    /// 透過PGM_ID新增頁籤，可以利用此function在後端的頁面新增頁籤
    /// </summary>
    /// <param name="PGM_ID">PGM_ID</param>
    public void add(string PGM_ID)
    {
        string sPgmName = "";           //PGM_NAME
        string sPgmUrl = "";            //PGM_URL
        string sPgmID = "";             //PGM_ID
        DataRow DataRow = null;

        DBParams prm = null;
        // Each lookup method creates its own DB object on the Core connection string.
        DB oDB = DB.CreateDB(ProjSettings.GetOdbcConnSettings(ProjSettings.DsnKinds.Core));
        string strSQL = "";

        strSQL = strSQL + " select ";
        strSQL = strSQL + " PGM_NAME, PGM_URL,PGM_ID";
        strSQL = strSQL + " from SYS_PGM ";
        strSQL = strSQL + " where PGM_SYSTYPE=?";
        strSQL = strSQL + " and PGM_ID=?";
        // Groups other than administrator see only programs of kind 1.
        if (UserInfo.GetCurrent().login_Group != "administrator")
        { strSQL = strSQL + " and PGM_KIND=1  "; }
        strSQL = strSQL + " and PGM_ENABLED='y'";
        // Outside client debug mode, programs flagged as testing are hidden.
        if (ProjSettings.ClientDebugMode == false)
        {
            strSQL = strSQL + " and PGM_TESTING='0'";     //若不為測試模式則不顯示測試目錄
        }
        // The program must also be granted to the current user's group in SYS_PGMGRP; the group id
        // is inlined as a quoted literal rather than passed as a parameter.
        strSQL = strSQL + " and PGM_ID in (select PG_PGMID from SYS_PGMGRP where PG_SYSTYPE = ? and PG_GRPID in (" + ProjBasePage.GetAuthorityQueryString("") + "))";
        strSQL = strSQL + " order by PGM_ORDER";

        // Parameters follow the order of the three ? marks: system kind, program id, then system
        // kind again for the subquery.
        prm = new DBParams();
        prm.Add(new DBParam("@PGM_SYSTYPE", ProjSettings.SystemKind));
        prm.Add(new DBParam("@PGM_PARENT", PGM_ID));
        prm.Add(new DBParam("@PG_SYSTYPE", ProjSettings.SystemKind));
        // When no visible row is found nothing is appended, so a denied or disabled program yields
        // no tab and all three lists keep the same length.
        if (oDB.Query(ref DataRow, strSQL, prm.ToArray()) == true)
        {
            sPgmName = DataRow["PGM_NAME"].ToString();
            sPgmUrl = ProjSettings.ResoveURL(DataRow["PGM_URL"].ToString(), this.Page);
            sPgmID = DataRow["PGM_ID"].ToString();
            if (_sTabName == "")
                _sTabName = sPgmName;
            else
                _sTabName = _sTabName + "," + sPgmName;
            if (_sTabUrl == "")
                _sTabUrl = sPgmUrl;
            else
                _sTabUrl = _sTabUrl + "," + sPgmUrl;
            // Ids grow in step with names and URLs here; SetJQueryTab relies on this to match the
            // select query value to a tab.
            if (_sTabPGMID == "")
                _sTabPGMID = sPgmID;
            else
                _sTabPGMID = _sTabPGMID + "," + sPgmID;
        }
    }

    /// <summary>
    /// 取得PGM_NAME
    /// </summary>
    /// <param name="PGM_ID">PGM_ID</param>
    /// <returns>PGM_NAME</returns>
    private string sPGM_NAME(string PGM_ID)
    {
        // Applies the same visibility filters as add(PGM_ID) but returns only the name, passing ""
        // as the fallback; SetJQueryTab calls it once per tab when tabs were added by name, so n
        // such tabs cost n lookups.
        DBParams prm = null;
        DB oDB = DB.CreateDB(ProjSettings.GetOdbcConnSettings(ProjSettings.DsnKinds.Core));
        string strSQL = "";

        strSQL = strSQL + " select ";
        strSQL = strSQL + " PGM_NAME";
        strSQL = strSQL + " from SYS_PGM ";
        strSQL = strSQL + " where PGM_SYSTYPE=?";
        strSQL = strSQL + " and PGM_ID=?";
        if (UserInfo.GetCurrent().login_Group != "administrator")
        { strSQL = strSQL + " and PGM_KIND=1  "; }
        strSQL = strSQL + " and PGM_ENABLED='y'";
        if (ProjSettings.ClientDebugMode == false)
        {
            strSQL = strSQL + " and PGM_TESTING='0'";     //若不為測試模式則不顯示測試目錄
        }
        strSQL = strSQL + " and PGM_ID in (select PG_PGMID from SYS_PGMGRP where PG_SYSTYPE = ? and PG_GRPID in (" + ProjBasePage.GetAuthorityQueryString("") + "))";
        strSQL = strSQL + " order by PGM_ORDER";
        prm = new DBParams();
        prm.Add(new DBParam("@PGM_SYSTYPE", ProjSettings.SystemKind));
        prm.Add(new DBParam("@PGM_PARENT", PGM_ID));
        prm.Add(new DBParam("@PG_SYSTYPE", ProjSettings.SystemKind));
        return oDB.QueryFld<string>(strSQL, prm.ToArray(), "");
    }

    /// <summary>
    /// 在頁籤右邊用來放頁籤說明的功能
    /// </summary>
    /// <param name="sTitleName">頁籤說明文字</param>
    public void setTitleName(string sTitleName)
    {
        // Replaces any earlier title. The markup is later placed inside a single-quoted script
        // string, so it uses escaped double quotes only, and sTitleName must hold no single quote
        // or line break.
        _sTabTitleHTML = "<div class=\"divTitle ui-widget-header\"  style=\"position:absolute;right:12px;top:8px; " +
            "font-size: 20px; font-weight: bold;border:0;background:transparent;\">" + sTitleName + "</div>";
    }

    /// <summary>
    /// 在頁籤右邊用來放頁籤說明的功能
    /// </summary>
    /// <param name="sProgramId">程式編號，會抓SYS_PGM裡面的PGM_NAME來顯示</param>
    public void setTitleID(string sProgramId)
    {
        // Unlike the other lookups, this one applies no kind, enabled, testing or group filter.
        DBParams prm = null;
        DB oDB = DB.CreateDB(ProjSettings.GetOdbcConnSettings(ProjSettings.DsnKinds.Core));
        string strSQL = "";

        strSQL = strSQL + " select ";
        strSQL = strSQL + " PGM_NAME";
        strSQL = strSQL + " from SYS_PGM ";
        strSQL = strSQL + " where PGM_SYSTYPE=?";
        strSQL = strSQL + " and PGM_ID=?";
        prm = new DBParams();
        prm.Add(new DBParam("@PGM_SYSTYPE", ProjSettings.SystemKind));
        prm.Add(new DBParam("@PGM_ID", sProgramId));

        string sTitleNameFromDB = oDB.QueryFld<string>(strSQL, prm.ToArray(), "");

        // An unknown id leaves any earlier title in place; the extra dtml class is the only markup
        // difference from setTitleName.
        if (sTitleNameFromDB != "")
        {

            _sTabTitleHTML = "<div class=\"divTitle ui-widget-header dtml\"  style=\"position:absolute;right:12px;top:8px; " +
                "font-size: 20px; font-weight: bold;border:0;background:transparent;\">" + sTitleNameFromDB + "</div>";
        }
    }


    /// <summary>
    /// 在頁籤左邊用來放下拉選單的功能
    /// </summary>
    /// <param name="sParentID">母階編號存放在cookie裡面</param>
    /// <param name="sNowID">目前階層的程式編號便是用來判斷下拉選單的目前值是哪一個</param>
    public void setDropDownTitle(string sParentID, string sNowID)
    {
        // The parent's name is read first, without visibility filters, and shown ahead of the
        // child entries.
        DataTable dtblData = new DataTable();
        DBParams prm = null;
        DB oDB = DB.CreateDB(ProjSettings.GetOdbcConnSettings(ProjSettings.DsnKinds.Core));
        string strSQL = "";

        strSQL = strSQL + " select ";
        strSQL = strSQL + " PGM_NAME";
        strSQL = strSQL + " from SYS_PGM ";
        strSQL = strSQL + " where PGM_SYSTYPE=?";
        strSQL = strSQL + " and PGM_ID=?";
        prm = new DBParams();
        prm.Add(new DBParam("@PGM_SYSTYPE", ProjSettings.SystemKind));
        prm.Add(new DBParam("@PGM_ID", sParentID));
        string sTitleName = oDB.QueryFld<string>(strSQL, prm.ToArray(), "");

        strSQL = "";
        strSQL = strSQL + " select ";
        strSQL = strSQL + " PGM_NAME,PGM_URL,PGM_ID";
        strSQL = strSQL + " from SYS_PGM ";
        strSQL = strSQL + " where PGM_SYSTYPE=?";
        // Children are the visible programs whose PGM_PARENT is sParentID, under the same kind,
        // enabled, testing and group filters as add(PGM_ID).
        strSQL = strSQL + " and PGM_PARENT=?";
        if (UserInfo.GetCurrent().login_Group != "administrator")
        { strSQL = strSQL + " and PGM_KIND=1  "; }
        strSQL = strSQL + " and PGM_ENABLED='y'";
        if (ProjSettings.ClientDebugMode == false)
        {
            strSQL = strSQL + " and PGM_TESTING='0'";     //若不為測試模式則不顯示測試目錄
        }
        strSQL = strSQL + " and PGM_ID in (select PG_PGMID from SYS_PGMGRP where PG_SYSTYPE = ? and PG_GRPID in (" + ProjBasePage.GetAuthorityQueryString("") + "))";
        strSQL = strSQL + " order by PGM_ORDER";
        prm = new DBParams();
        prm.Add(new DBParam("@PGM_SYSTYPE", ProjSettings.SystemKind));
        prm.Add(new DBParam("@PGM_PARENT", sParentID));
        prm.Add(new DBParam("@PG_SYSTYPE", ProjSettings.SystemKind));
        if (oDB.Query(ref dtblData, strSQL, prm.ToArray()) == true)
        {
            // Exactly one visible child gives a fixed "Parent > Child" breadcrumb that replaces
            // earlier drop-down HTML; any other row count the query returns builds a select.
            if (dtblData.Rows.Count == 1)
            {
                _sTabDropDownTitleHTML = "<div class=\"divTitle ui-widget-header\"  style=\"position:absolute;left:12px;top:10px; " +
                    "font-size: 16px; font-weight: bold;border:0;background:transparent;\">" + sTitleName + " > " + dtblData.Rows[0]["PGM_NAME"].ToString() + "</div>";
            }
            else
            {

                // This branch appends instead of replacing, so calling a drop-down setter twice
                // stacks two select blocks.
                _sTabDropDownTitleHTML = _sTabDropDownTitleHTML + "<div class=\"divDDL\" style=\"position:absolute;left:3px;top:4px;\">" +
                    "<div class=\"divTitle ui-widget-header\"  style=\" font-size: 16px; font-weight: bold;border:0;background:transparent;float:left;margin:6.8px 0px 0px 12px;float:left\">" + sTitleName + " ></div>" +
                    "<div style=\"float:left\"><select class=\"selectDDL\">";

                foreach (DataRow DataRow in dtblData.Rows)
                {
                    // Each option's value is the child's absolute URL; only the child whose PGM_ID
                    // equals sNowID gets selected="selected", e.g. sNowID "P2" marks just that
                    // row.
                    _sTabDropDownTitleHTML = _sTabDropDownTitleHTML + "<option value=\"" + ProjSettings.ResoveURL(DataRow["PGM_URL"].ToString(), this.Page) + "\" " + (DataRow["PGM_ID"].ToString() == sNowID ? "selected=\"selected\"" : "") + ">" + DataRow["PGM_NAME"].ToString() + "</option>";
                }
                _sTabDropDownTitleHTML += "</select></div></div>";
            }
        }
        else
        {
            // When the query reports failure, the parent name is shown as the right-hand title
            // instead.
            setTitleName(sTitleName);
        }
        // Recorded in every branch so Page_Load can build the cookie name.
        _sParentID = sParentID;
    }

    /// <summary>
    /// 在頁籤左邊用來放下拉選單的功能(不做權限檢查)
    /// </summary>
    /// <param name="sParentID">母階編號存放在cookie裡面</param>
    /// <param name="sNowID">目前階層的程式編號便是用來判斷下拉選單的目前值是哪一個</param>
    public void setDropDownTitleWithNoCheck(string sParentID, string sNowID)
    {
        // Same as setDropDownTitle except that the child query drops the SYS_PGMGRP group check;
        // kind, enabled and testing filters still apply.
        DataTable dtblData = new DataTable();
        DBParams prm = null;
        DB oDB = DB.CreateDB(ProjSettings.GetOdbcConnSettings(ProjSettings.DsnKinds.Core));
        string strSQL = "";

        strSQL = strSQL + " select ";
        strSQL = strSQL + " PGM_NAME";
        strSQL = strSQL + " from SYS_PGM ";
        strSQL = strSQL + " where PGM_SYSTYPE=?";
        strSQL = strSQL + " and PGM_ID=?";
        prm = new DBParams();
        prm.Add(new DBParam("@PGM_SYSTYPE", ProjSettings.SystemKind));
        prm.Add(new DBParam("@PGM_ID", sParentID));
        string sTitleName = oDB.QueryFld<string>(strSQL, prm.ToArray(), "");

        strSQL = "";
        strSQL = strSQL + " select ";
        strSQL = strSQL + " PGM_NAME,PGM_URL,PGM_ID";
        strSQL = strSQL + " from SYS_PGM ";
        strSQL = strSQL + " where PGM_SYSTYPE=?";
        strSQL = strSQL + " and PGM_PARENT=?";
        if (UserInfo.GetCurrent().login_Group != "administrator")
        { strSQL = strSQL + " and PGM_KIND=1  "; }
        strSQL = strSQL + " and PGM_ENABLED='y'";
        if (ProjSettings.ClientDebugMode == false)
        {
            strSQL = strSQL + " and PGM_TESTING='0'";     //若不為測試模式則不顯示測試目錄
        }
        strSQL = strSQL + " order by PGM_ORDER";
        // Without the group subquery only two ? marks remain, so only two parameters follow.
        prm = new DBParams();
        prm.Add(new DBParam("@PGM_SYSTYPE", ProjSettings.SystemKind));
        prm.Add(new DBParam("@PGM_PARENT", sParentID));
        if (oDB.Query(ref dtblData, strSQL, prm.ToArray()) == true)
        {
            if (dtblData.Rows.Count == 1)
            {
                _sTabDropDownTitleHTML = "<div class=\"divTitle ui-widget-header\"  style=\"position:absolute;left:12px;top:10px; " +
                    "font-size: 16px; font-weight: bold;border:0;background:transparent;\">" + sTitleName + " > " + dtblData.Rows[0]["PGM_NAME"].ToString() + "</div>";
            }
            else
            {

                _sTabDropDownTitleHTML = _sTabDropDownTitleHTML + "<div class=\"divDDL\" style=\"position:absolute;left:3px;top:4px;\">" +
                    "<div class=\"divTitle ui-widget-header\"  style=\" font-size: 16px; font-weight: bold;border:0;background:transparent;float:left;margin:6.8px 0px 0px 12px;float:left\">" + sTitleName + " ></div>" +
                    "<div style=\"float:left\"><select class=\"selectDDL\">";

                foreach (DataRow DataRow in dtblData.Rows)
                {
                    _sTabDropDownTitleHTML = _sTabDropDownTitleHTML + "<option value=\"" + ProjSettings.ResoveURL(DataRow["PGM_URL"].ToString(), this.Page) + "\" " + (DataRow["PGM_ID"].ToString() == sNowID ? "selected=\"selected\"" : "") + ">" + DataRow["PGM_NAME"].ToString() + "</option>";
                }
                _sTabDropDownTitleHTML += "</select></div></div>";
            }
        }
        else
        {
            setTitleName(sTitleName);
        }
        _sParentID = sParentID;
    }

    /// <summary>
    /// 在頁籤右邊用來放Help檔案的功能
    /// </summary>
    /// <param name="sTitle">圖示提示文字</param>
    /// <param name="sDocUrl">文件路徑</param>
    public void setHelpIcon(string sTitle, string sDocUrl)
    {
        // The url attribute is copied to href with a _blank target by SetJQueryTabScript, which
        // also shifts the title to make room for the icon.
        _sTabHelpIconHTML = "<div class=\"divHelp ui-corner-all ui-state-default\" style=\"position:absolute;top:12px;right:12px\">" +
                            "<a class=\"ui-icon ui-icon-help\" title=\"" + sTitle + "\" url=\"" + sDocUrl + "\"></a>" +
        "</div>";
    }

    /// <summary>
    /// Typed view of the context's profile; the cast throws if the profile is of another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }


    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// 是否採用視窗進行轉向
    /// </summary>
    public bool EnableRedirect
    {
        // Set-only; when false, Page_Load never redirects from the cookie and the script never
        // preselects an option from it.
        set { _bEnableRedirect = value; }
    }

    /// <summary>
    /// 是否採用顯示全螢幕的方式
    /// </summary>
    public bool FullScreen
    {
        // When true, the script marks #divBody with noLiver.
        set { _bFullScreen = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Appended last in the head so it follows earlier stylesheets; the page needs a
        // server-side head, or Page.Header is null.
        HtmlLink oCSS = new HtmlLink();
        oCSS.Attributes.Add("type", "text/css");
        oCSS.Attributes.Add("rel", "stylesheet");
        oCSS.Attributes.Add("href", "~/Common/Css/JQuerySelectMenu/ui.selectmenu.css");
        Page.Header.Controls.AddAt(Page.Header.Controls.Count, oCSS);
        // The minified script is used outside debug mode; both branches share one key, so a page
        // with several tab controls registers it only once.
        if (!ProjSettings.ClientDebugMode)
        {
            Page.ClientScript.RegisterClientScriptInclude("jquery.ui.selectmenu", ProjSettings.ResoveURL("Common/Scripts/jquery.ui.selectmenu.min.js", this.Page));
        }
        else
        {
            Page.ClientScript.RegisterClientScriptInclude("jquery.ui.selectmenu", ProjSettings.ResoveURL("Common/Scripts/jquery.ui.selectmenu.js", this.Page));
        }
        //加入Check確認Cookie，以免工作選單按回來造成下拉頁籤造成問題
        sCookieName = UserInfo.GetCurrent().login_UserId + "_" + _sParentID + "_ddl";
        // The cookie name just built uses _sParentID, which holds a value only if a drop-down
        // setter ran before this Load handler; otherwise the name reads userId__ddl.
        if (Request.Cookies[sCookieName] != null)
        {
            if (_bEnableRedirect)
            {
                string sCookieUrl = Server.UrlDecode(Request.Cookies[sCookieName].Value);
                // Redirects only when the stored path is not part of the current path and resolves
                // to this host: cookie "/app/B.aspx" on "/app/A.aspx" redirects, on "/app/B.aspx"
                // it does not.
                if (sCookieUrl.Contains(Request.Url.AbsolutePath) == false && IsSameHostUrl(sCookieUrl))
                {
                    // Redirect(url) ends the response, so nothing else in this request runs after
                    // it.
                    Response.Redirect(sCookieUrl);
                }
            }
        }
    }

    /// <summary>
    /// 判斷網址是否位於目前站台
    /// </summary>
    private bool IsSameHostUrl(string sUrl)
    {
        Uri oUri;
        // Relative values resolve against the request URL, so "/app/B.aspx" becomes the current
        // scheme and host plus that path; empty or unparsable input returns false.
        if (string.IsNullOrEmpty(sUrl) || !Uri.TryCreate(Request.Url, sUrl, out oUri))
            return false;
        // Only http or https with the same host, compared case-insensitively, passes; a
        // protocol-relative value naming another host resolves to that host and fails.
        return (oUri.Scheme == Uri.UriSchemeHttp || oUri.Scheme == Uri.UriSchemeHttps) &&
            string.Equals(oUri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// 設定頁籤的功能
    /// </summary>
    /// <returns>如果此function傳回頁籤名稱的數量不等於目標URL數量則顯示錯誤訊息</returns>
    protected string SetJQueryTab()
    {
        // The hosting page must derive from ProjBasePage; otherwise oProjBasePage is null and the
        // query-string reads below throw.
        ProjBasePage oProjBasePage = this.Page as ProjBasePage;
        StringBuilder sbTab;
        int iCount;

        // Error text is returned in place of markup, prefixed with the container's client id; e.g.
        // names "A,B" with URLs "a.aspx" split to 2 and 1 entries and give the count message.
        if (_sTabName.Split(',').Length == _sTabUrl.Split(',').Length)
        {
            sbTab = new StringBuilder(512);
            sbTab.AppendLine("<ul >");
            for (iCount = 0; iCount < _sTabName.Split(',').Length; iCount++)       //判斷是否計數到ul數
            {
                // An empty entry, as left by add("A",…) then add("",…), is reported by its 1-based
                // position.
                if (_sTabName.Split(',')[iCount] == "")
                    return divTabs.ClientID + " 第" + (iCount + 1).ToString() + "個頁籤名稱不得為空";
                if (_sTabUrl.Split(',')[iCount] == "")
                    return divTabs.ClientID + " 第" + (iCount + 1).ToString() + "個頁籤對應目標不得為空";

                // Selection by id: the tab whose id equals the select query value is chosen, and
                // since the loop does not stop, the last match wins. With one tab added by name
                // both lists split to length 1, so this also runs against an empty id, and a
                // missing select value, which defaults to "", picks tab 0.
                if (_sTabName.Split(',').Length == _sTabPGMID.Split(',').Length)            //若是利用PGM_ID新增頁籤則直接給頁籤開啟的流水號
                {
                    if (oProjBasePage.GetQueryString<string>("select", "") == _sTabPGMID.Split(',')[iCount])
                        _sTabSelectNum = iCount.ToString();
                }
                // Selection by name, used only when no tab came from add(PGM_ID): the select value
                // is looked up as a program id and its visible name compared with each tab name.
                if (_sTabPGMID == "")          //不是用PGM_ID新增頁籤則由頁籤名稱與工作目錄階層下找出其PGM_ID並與FORM上的比對，看是否是當下頁面產生的頁籤
                {
                    if (sPGM_NAME(oProjBasePage.GetQueryString<string>("select", "")) == _sTabName.Split(',')[iCount])
                        _sTabSelectNum = iCount.ToString();
                }

                // Name and URL are written as stored; URLs from add(PGM_ID) are already absolute.
                sbTab.AppendLine("<li><a href='" + _sTabUrl.Split(',')[iCount] + "'>" + _sTabName.Split(',')[iCount] + "</a></li>");
            }
            sbTab.AppendLine("</ul>");
            return sbTab.ToString();
        }
        return divTabs.ClientID + " 頁籤名稱與對應目標數量不合";
    }

    /// <summary>
    /// 組成頁籤的SCRIPT
    /// </summary>
    /// <returns></returns>
    protected string SetJQueryTabScript()
    {
        ProjBasePage oProjBasePage = this.Page as ProjBasePage;
        StringBuilder sbTab = new StringBuilder(512);

        sbTab.AppendLine("<script type='text/javascript'>");
        sbTab.AppendLine("    $(function() {");
        sbTab.AppendLine("        $('#" + divTabs.ClientID + "').tabs({");
        if (_sTabSelectNum != "")
        {
            // _sTabSelectNum is set only by SetJQueryTab, so it appears here only if that method
            // ran first.
            sbTab.AppendLine("            selected: " + _sTabSelectNum + ",");
        }
        // The tabs cookie name joins user id, page file name and client id, e.g.
        // "u1_Main.aspx_divTabs", and lasts one day; the check after the widget setup reads the
        // same name.
        sbTab.AppendLine("            cookie: {expires: 1,name: '" + UserInfo.GetCurrent().login_UserId + "_" + oProjBasePage.GetPageFileName() + "_" + divTabs.ClientID + "'},");
        sbTab.AppendLine("            select: function(event, ui) {");
        // Before switching, content already loaded into panels is emptied.
        sbTab.AppendLine("                $(this).find('div[id*=ui-tabs-]').empty();");
        // Session minutes become milliseconds: 20 minutes gives 20*60*1000 = 1200000.
        // Convert.ToInt16 throws if Timeout exceeds 32767 minutes.
        sbTab.AppendLine("                setDefaultTimeOut(" + (Convert.ToInt16(ProjSettings.Timeout) * 60 * 1000) + ");");
        sbTab.AppendLine("                top.$('body').removeAttr('fixedDiv'); ");
        sbTab.AppendLine("                top.$('ul.ui-autocomplete').remove(); ");
        sbTab.AppendLine("            },");
        sbTab.AppendLine("            load: function(event, ui) {");
        sbTab.AppendLine("                setControl();");
        sbTab.AppendLine("            },");
        sbTab.AppendLine("            ajaxOptions: {");
        sbTab.AppendLine("                error: function(xhr, status, index, anchor) {");
        // In debug mode the failed response body is written into an iframe placed in the panel
        // after a 10 ms delay; otherwise a fixed message replaces the panel content.
        if (ProjSettings.ClientDebugMode)
        {
            sbTab.AppendLine("                    $(anchor.hash).html('<iframe id=QueryFrame name=QueryFrame src=\"\" scrolling=no frameborder=0 marginheight=0 marginwidth=0 width=100% style=margin-bottom: 0px;></iframe>');");
            sbTab.AppendLine("                    setTimeout(function(){$('#QueryFrame').contents().find('body').html(xhr.responseText);}, 10);");
        }
        else
        {
            sbTab.AppendLine("                    $(anchor.hash).html('無法連結此網頁');");
        }
        sbTab.AppendLine("                }");
        sbTab.AppendLine("            }");
        sbTab.AppendLine("        });");
        // A stored value of -1 forces the first tab.
        sbTab.AppendLine("        if($.cookie('" + UserInfo.GetCurrent().login_UserId + "_" + oProjBasePage.GetPageFileName() + "_" + divTabs.ClientID + "')=='-1'){$('#" + divTabs.ClientID + "').tabs( 'option', 'selected', 0 );}");

        sbTab.AppendLine("        $('#" + divTabs.ClientID + "').css({ 'border': '0','background': 'transparent', 'background-color': 'transparent' });");
        if (_sTabTitleHTML != "") //有頁籤說明時
        {
            // Fragments are spliced into single-quoted script strings, which is why they contain
            // only double quotes.
            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').append('" + _sTabTitleHTML + "');");
        }
        if (_sTabDropDownTitleHTML != "") //有頁籤下拉時
        {

            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').append('" + _sTabDropDownTitleHTML + "');");

            // With a remembered cookie, the option whose URL contains protocol, host and the
            // stored path becomes the select's value.
            if (_bEnableRedirect && Request.Cookies[sCookieName] != null)
            {
                sbTab.AppendLine("        $('select.selectDDL').find('option').each(function(){");
                sbTab.AppendLine("              if($(this).val().search(document.location.protocol+'//'+document.location.host+'" + Server.UrlDecode(Request.Cookies[sCookieName].Value) + "')>-1)$('select.selectDDL').val($(this).val()); ");
                sbTab.AppendLine("        });");
            }
            // On change, the absolute URL is cut back to its path and saved for seven days under
            // userId_parentId_ddl, the name Page_Load reads, then opened in the top window; later
            // loads of a page with the same parent redirect there unless it is that page.
            sbTab.AppendLine("        $('select.selectDDL').change(function(){var sAbsolutePath=$(this).val().replace(document.location.protocol+'//'+document.location.host,''); $.cookie('" + UserInfo.GetCurrent().login_UserId + "_" + _sParentID + "_ddl', sAbsolutePath, { expires: 7, path: '/' }); window.open($(this).val(),'_top');});");
            sbTab.AppendLine("        $('select.selectDDL').selectmenu({style:'dropdown'});");
            //裁出適當寬度
            sbTab.AppendLine("        $('ul.ui-selectmenu-menu').find('a').css({'padding':'0.1em 0em 0.1em 0.2em','font-weight': 'bold','font-size':'16px'});");
            sbTab.AppendLine("        $('a.ui-selectmenu').height($('#" + divTabs.ClientID + "').find('li:first').height()+2).css({'border':'0','background':'transparent'}).find('span.ui-selectmenu-status').addClass('ui-widget-header').css({'background':'transparent','border':'0','font-weight': 'bold','font-size':'16px','padding':'0.4em 0em 0.4em 0.3em'}).andSelf().find('span.ui-selectmenu-icon').removeClass('ui-selectmenu-icon').wrap('<div style=\"height:16px;width:16px;\" class=\"ui-selectmenu-icon ui-state-default\">');");
            sbTab.AppendLine("        $('a.ui-selectmenu').hover( function() { $(this).children('div').removeClass('ui-state-default').addClass('ui-state-hover');$(this).children('span').addClass('ui-state-hover');   },function(){ $(this).children('div').removeClass('ui-state-hover').addClass('ui-state-default'); $(this).children('span').removeClass('ui-state-hover'); });");
            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').find('li').css('margin-top','30px');");

            // Extra width added for two browser types; every other browser adds nothing.
            sbTab.AppendLine("        var iFix=0;");
            sbTab.AppendLine("        switch(browserType()){");
            sbTab.AppendLine("          case 'safari':iFix=22;break;");
            sbTab.AppendLine("          case 'opera':iFix=4;break;");
            sbTab.AppendLine("        }");

            // Widths derive from the widest menu entry: with 100 px and no fix, the button and its
            // status get 120, the entries 90 and the menu 94.
            sbTab.AppendLine("        var iMaxWidth=0; ");
            sbTab.AppendLine("        $('ul.ui-selectmenu-menu').find('a').each(function(){if($(this).width()>iMaxWidth)iMaxWidth=$(this).width(); });");
            sbTab.AppendLine("        $('a.ui-selectmenu').width(iMaxWidth+20+iFix);");
            sbTab.AppendLine("        $('a.ui-selectmenu').find('span.ui-selectmenu-status').width(iMaxWidth+20+iFix);");
            sbTab.AppendLine("        $('ul.ui-selectmenu-menu').find('a').width(iMaxWidth-10+iFix);");
            sbTab.AppendLine("        $('ul.ui-selectmenu-menu').width(iMaxWidth-10+4+iFix);");

        }
        if (_sTabHelpIconHTML != "") //有頁籤Help時
        {
            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').append('" + _sTabHelpIconHTML + "');");
            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').find('div.divHelp').hover(function() { $(this).removeClass('ui-state-default').addClass('ui-state-hover'); $(this).css('cursor', 'pointer'); }, function() { $(this).removeClass('ui-state-hover').addClass('ui-state-default'); $(this).css('cursor', 'auto'); });");
            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').find('div.divHelp>a.ui-icon-help').each(function(){var $e=$(this); $e.attr({'target':'_blank','href':$e.attr('url'),'tool':'false','resize':'true'});  });");
            // The help icon takes the title's right offset and the title moves left past it: a
            // title at 12 and a 20-px icon leave the icon at 12 and the title at 20+12+5 = 37.
            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').find('div.divHelp').css('right',parseInt($('#" + divTabs.ClientID + "').find('div.divTitle').css('right'),10));");
            sbTab.AppendLine("        $('#" + divTabs.ClientID + "').find('div.divTitle').css('right',$('#" + divTabs.ClientID + "').find('div.divHelp').width()+parseInt($('#" + divTabs.ClientID + "').find('div.divHelp').css('right'),10)+5);");
        }
        if (_bFullScreen)
        {
            sbTab.AppendLine("$('#divBody').attr('noLiver','true');");
        }

        sbTab.AppendLine("    });");
        sbTab.AppendLine("</script>");

        return sbTab.ToString();
    }
}
