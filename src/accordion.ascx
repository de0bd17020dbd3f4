<%@ Control Language="C#" AutoEventWireup="true" CodeFile="accordion.ascx.cs" Inherits="Common_JQueryControls_accordion" %><div id="divAccordion" runat="server">
</div>
<%= SetJQueryAccordionScript() %>
