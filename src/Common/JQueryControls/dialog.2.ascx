<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="dialog.2.ascx.cs" Inherits="SecondEdition.Common_JQueryControls_dialog" %>
<div id="divAlertDialog" style="display: none">
    <p id="pAlertMsg" class="dtml"></p>
    <p id="pTimerMsg"></p>
    <div style="text-align: right"><%= sButtonHtml %></div>
</div>
<input type="hidden" id="hidConfirm" runat="server" />
<div id="divConfirmDialog" style="display: none">
    <p id="pConfirmMsg" class="dtml"></p>
    <div style="text-align: right">
        <input type="button" id="confirmOK" value="確認" data-onclick="closeConfirm()" />&nbsp;&nbsp;<input type="button" id="confirmCancel" value="取消" onclick="closeConfirm()" /></div>
</div>
<script type="text/javascript">
    $(function () { $('#divAlertDialog, #divConfirmDialog').dialog({ autoOpen: false, modal: true }); });
</script>
<%= SetJQueryDialogScript() %>
