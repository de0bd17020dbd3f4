<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="accordion.ascx.cs" Inherits="Common_JQueryControls_accordion" %><div id="divAccordion" runat="server">
</div>
<%= SetJQueryAccordionScript() %>
