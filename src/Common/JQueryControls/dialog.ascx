<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="dialog.ascx.cs" Inherits="Common_JQueryControls_dialog" %>
<input type="button" id="openBlockUI" runat="server" style="display: none" />
<input type="button" id="closeBlockUI" runat="server" style="display: none" />

<input type="button" id="openAlert" runat="server" style="display: none" />
<div id="divAlertDialog" runat="server" style="display: none;">
    <div runat="server" style="min-height: 40px; margin-bottom: 1em; height: auto; max-height: 200px; overflow: auto">
        <p id="pAlertMsg" runat="server" class="dtml">
        </p>
    </div>
    <div runat="server" style="text-align: right;">
        <input type="button" id="closeAlert" runat="server" value="確認" /><p id="pTimerMsg" runat="server">
        </p>
    </div>
</div>

<input type="button" id="openConfirm" runat="server" style="display: none" />
<input type="hidden" id="hidConfirm" runat="server" value="false" />
<div id="divConfirmDialog" runat="server" style="display: none">
    <div runat="server" style="min-height: 40px; margin-bottom: 1em; height: auto;">
        <table style='width: 100%'>
            <tr>
                <td style='width: 30px'>
                    <span class='ui-icon ui-icon-alert'></span>
                </td>
                <td>
                    <p id="pConfirmMsg" runat="server" class="dtml">
                    </p>
                </td>
            </tr>
        </table>
    </div>
    <div runat="server" style="text-align: right">
        <input type="button" id="confirmOK" runat="server" value="確認" />&nbsp;&nbsp;<input type="button" id="confirmCancel" runat="server" value="取消" /></div>
</div>

<input type="button" id="openCalendar" runat="server" style="display: none" />
<input type="button" id="openYMCalendar" runat="server" style="display: none" />
<input type="button" id="openClock" runat="server" style="display: none" />
<input type="hidden" id="hidDatepickerX" runat="server" />
<input type="hidden" id="hidDatepickerY" runat="server" />
<input type="hidden" id="hidRegion" runat="server" />
<input type="hidden" id="hidType" runat="server" />
<input type="hidden" id="hidInterval" runat="server" />

<input type="hidden" id="hidTrigger" runat="server" />
<input type="hidden" id="hidFrame" runat="server" />
<input type="hidden" id="hidOpen" runat="server" />
<%= SetJQueryDialogScript() %>
