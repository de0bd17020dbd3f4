<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Site.master" Title="第二版範例" %>
<%@ Register Src="~/Common/JQueryControls/dialog.2.ascx" TagPrefix="uc" TagName="dialog" %>
<%@ Register Src="~/Common/JQueryControls/tab.2.ascx" TagPrefix="uc" TagName="tab" %>
<script runat="server">
    // ?out=1 marks the session as signed out for idleness, as the larger system does.
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["out"] == "1")
            Session["IsOut"] = true;
        ucDialog.sIcon = true;
        ucDialog.sButtonHtml = "<input type=\"button\" value=\"確認\" onclick=\"closeAlert()\" />";
        ucTab.add("基本資料", "~/Programs/T01.html");
        ucTab.add("明細資料", "~/Programs/T02.html");
        ucTab.sSelectedIndex = 1;
    }
</script>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:dialog ID="ucDialog" runat="server" />
    <uc:tab ID="ucTab" runat="server" />
    <input type="button" value="提示訊息" onclick="openAlert()" />
    <input type="button" value="確認訊息" onclick="$('input[id*=hidConfirm]').val('確定要執行嗎？'); openConfirm();" />
    <input type="button" value="處理中" onclick="OpenBlockUI(); setTimeout(CloseBlockUI, 1000);" />
    <a href="?out=1">模擬閒置登出</a>
</asp:Content>
