<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="tab.ascx.cs" Inherits="Common_JQueryControls_tab" %>
<div id="divTabs" runat="server">
    <%= SetJQueryTab() %>
</div>
<%= SetJQueryTabScript() %>
