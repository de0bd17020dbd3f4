<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register Src="~/Common/JQueryControls/accordion.ascx" TagPrefix="uc" TagName="accordion" %>
<script runat="server">
    // ?titles=A|B: one add a title, its section holding "content of" the title.
    protected void Page_Load(object sender, EventArgs e)
    {
        foreach (string sTitle in Request.QueryString["titles"].Split('|'))
            ucAccordion.add(sTitle, new LiteralControl("<p>content of " + sTitle + "</p>"));
    }
</script>
<asp:Content ContentPlaceHolderID="Main" runat="server"><uc:accordion ID="ucAccordion" runat="server" /></asp:Content>
