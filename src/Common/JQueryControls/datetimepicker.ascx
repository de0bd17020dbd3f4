<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="datetimepicker.ascx.cs" Inherits="Common_JQueryControls_datetimepicker" %><asp:TextBox ID="datetimepicker" runat="server"></asp:TextBox>
<img id="imgDatetimepicker" runat="server" alt="" src="" style="margin: 0px 0px 0px 2px; cursor: pointer; display: none" />
<%= SetJQueryDatetimepickerScript() %>
