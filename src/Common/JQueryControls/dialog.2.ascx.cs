/*
 * Builds a client script block as a string, copying server-side values into it as JavaScript
 * string literals. A session flag, cleared once read, picks the alert title, and sIcon decides
 * whether the alert message is wrapped in a table beside an alert icon. The script defines helpers
 * that show and hide a blockUI busy overlay, and helpers that open and close alert and confirm
 * jQuery UI dialogs. Each open helper closes its dialog and refills its elements before opening
 * it.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SecondEdition {
public partial class Common_JQueryControls_dialog : BaseClass
{
    #region 欄位與屬性

    // 是否顯示主題圖示
    public bool sIcon { get; set; }

    // 按鈕區Html
    public string sButtonHtml { get; set; }

    #endregion

    #region 方法

    /// <summary>
    /// 設定登出Dialog相關的Script
    /// </summary>
    /// <returns>script</returns>
    public string SetJQueryDialogScript()
    {
        #region 提示框 divAlertDialog
        // These defaults stand when the session flag is absent and sIcon is false.
        string AlertTitle   = "系統訊息";
        string AlertMessage = "提示訊息";

        // 登出訊息
        if (Session["IsOut"] != null)
        {
            // Only whether the flag exists is checked, not its value. Removing it means a later
            // call gets the default title again.
            AlertTitle = "閒置訊息";

            // 清除登出訊息
            Session.Remove("IsOut");
        }

        // 顯示主題圖示 
        if (sIcon)
        {
            // This reads the AlertMessage set just above, so it must come after that assignment.
            // The icon sits in a fixed 30px cell.
            AlertMessage = "<table style=\"width: 100%\">"
                         + "    <tr>"
                         + "         <td style=\"width: 30px\">"
                         + "             <span class=\"ui-icon ui-icon-alert\"></span>"
                         + "         </td>"
                         + "         <td>" + AlertMessage + "</td>"
                         + "     </tr>"
                         + "</table>";
        }
        #endregion

        #region 提示框倒數計時 divTimerMsg
        // 計時訊息
        string TimerMsg = "（此訊息將在{0}秒後自動關閉。）";

        // The {0} placeholder takes AlertDisplayTime, so a value of 5 puts 5 into the countdown
        // sentence.
        TimerMsg = string.Format(TimerMsg, AlertDisplayTime);
        #endregion

        // Doubled quotes in this verbatim string come out as single double quotes. confirmBuild
        // hides Cancel when given a non-empty ID and copies that field's value into the OK
        // button's onclick. Given an empty ID, it shows Cancel and restores onclick from
        // data-onclick. openConfirm passes an empty ID.
        return @"
<script type='text/javascript'>
    // 副程式：開啟 Block UI 
    function OpenBlockUI() 
    {
        $.blockUI({
            showOverlay: false,
            timeout: 0,
            css: {border: 'none', padding: '15px', backgroundColor: '#000', '-webkit-border-radius': '10px', '-moz-border-radius': '10px', opacity: .6, color: '#fff'},
            message: '<img src=""../../Images/busydot.gif"" style=""vertical-align:middle; width:80px; height:80px; margin-bottom:10px"" /><br />資料處理中，請稍後...'

        });

    }

    // 副程式：關閉 Block UI
    function CloseBlockUI()
    {
        $.unblockUI();
    }

    // 副程式：設定 Alert Dialog
    function alertBuild(AlertTitle, AlertMessage, TimerMsg) 
    {
        $(""#divAlertDialog"").dialog(""close"");

        $(""#divAlertDialog"").dialog(""option"", ""title"", AlertTitle);

        $(""#pAlertMsg"").html(AlertMessage);

        $(""#pTimerMsg"").html(TimerMsg);
    }

    // 副程式：開啟 AlertDialog
    function openAlert() 
    {
        var AlertTitle   = '" + AlertTitle + @"';
        var AlertMessage = '" + AlertMessage + @"';
        var TimerMsg     = '" + TimerMsg + @"';

        // 建立自定義Alert Dialog
        alertBuild(AlertTitle, AlertMessage, TimerMsg);
        
        $(""#divAlertDialog"").dialog(""open"");
    }

    // 副程式：關閉 AlertDialog
    function closeAlert() 
    {
        $(""#divAlertDialog"").dialog(""close"");
    }

    // 副程式：設定 Confirm Dialog
    function confirmBuild(ConfirmTitle, ConfirmMessage, ConfirmClassID) 
    {
        $(""#divConfirmDialog"").dialog(""close"");

        $(""#pConfirmMsg"").html(ConfirmMessage);
        
        if(ConfirmClassID != """") {
            $(""#confirmCancel"").hide();
            $(""#confirmOK"").attr('onclick', document.getElementById(ConfirmClassID).value);

        } else {
            $(""#confirmCancel"").show();
            $(""#confirmOK"").attr('onclick', $(""#confirmOK"").attr(""data-onclick""));
        }
    }

    // 副程式：開啟 ConfirmDialog
    function openConfirm() 
    {
        var ConfirmTitle = '';
        var ConfirmClassID = '" + hidConfirm.ClientID + @"';

        // 取得參數
        var ConfirmMessage = document.getElementById(ConfirmClassID).value;

        // 建立自定義Confirm Dialog
        confirmBuild(ConfirmTitle, ConfirmMessage, '');
        
        $(""#divConfirmDialog"").dialog(""open"");
    }
    
    // 副程式：關閉 ConfirmDialog
    function closeConfirm()
    {
        $(""#divConfirmDialog"").dialog(""close"");
    }

</script>
";
    }

    #endregion
}
}
