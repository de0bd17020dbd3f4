<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Site.master" CodeBehind="Default.aspx.cs" Inherits="_Default" Title="元件範例" %>
<%@ Register Src="~/Common/JQueryControls/accordion.ascx" TagPrefix="uc" TagName="accordion" %>
<%@ Register Src="~/Common/JQueryControls/datetimepicker.ascx" TagPrefix="uc" TagName="datetimepicker" %>
<%@ Register Src="~/Common/JQueryControls/dialog.ascx" TagPrefix="uc" TagName="dialog" %>
<%@ Register Src="~/Common/JQueryControls/tab.ascx" TagPrefix="uc" TagName="tab" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<div id="divBody">
    <uc:dialog ID="ucDialog" runat="server" />
    <uc:tab ID="ucTab" runat="server" />
    <table>
        <tr><td>西元日期</td><td><uc:datetimepicker ID="dtpAdDate" runat="server" sType="AdDate" /></td></tr>
        <tr><td>民國日期</td><td><uc:datetimepicker ID="dtpRocDate" runat="server" sType="RocDate" /></td></tr>
        <tr><td>民國年月</td><td><uc:datetimepicker ID="dtpRocYM" runat="server" sType="RocYM" /></td></tr>
        <tr><td>時間</td><td><uc:datetimepicker ID="dtpTime" runat="server" sType="Time" sMinuteType="ten" /></td></tr>
    </table>
    <input type="button" id="btnAlert" value="提示訊息" onclick="$('[id*=pAlertMsg]').text('這是提示訊息'); $('input[id*=openAlert]').click();" />
    <asp:Button ID="btnSave" runat="server" Text="存檔" OnClientClick="return confirmSave(this);" OnClick="btnSave_Click" />
    <asp:Label ID="lblResult" runat="server" />
    <uc:accordion ID="ucAccordion" runat="server" />
</div>
<script type="text/javascript">
    // The save button runs only after the dialog's confirm box: OK sets hidConfirm to 'true' and clicks it again.
    function confirmSave(oButton) {
        var $hid = $('input[id*=hidConfirm]');
        if ($hid.val() == 'true') { $hid.val('false'); return true; }
        $('input[id*=hidTrigger]').val(oButton.id);
        $('input[id*=hidFrame]').val('');
        $('[id*=pConfirmMsg]').text('確定要存檔嗎？');
        $('input[id*=openConfirm]').click();
        return false;
    }
</script>
</asp:Content>
