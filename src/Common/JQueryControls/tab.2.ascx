<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="tab.2.ascx.cs" Inherits="SecondEdition.Common_JQueryControls_tab" %>
<div id="divTabs">
    <%= SetJQueryTab() %>
</div>
<%= SetJQueryTabScript() %>
