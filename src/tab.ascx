<%@ Control Language="C#" AutoEventWireup="true" CodeFile="tab.ascx.cs" Inherits="Common_JQueryControls_tab" %>
<div id="divTabs" runat="server">
    <%= SetJQueryTab() %>
</div>
<%= SetJQueryTabScript() %>
