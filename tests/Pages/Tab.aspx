<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="ProjBasePage" %>
<%@ Register Src="~/Common/JQueryControls/tab.ascx" TagPrefix="uc" TagName="tab" %>
<script runat="server">
    // ?name=A,B&url=a,b: one add(name, url); ?parent=M02&now=R01: setDropDownTitle.
    protected void Page_Load(object sender, EventArgs e)
    {
        ucTab.add(Request.QueryString["name"], Request.QueryString["url"]);
        if (Request.QueryString["parent"] != null)
            ucTab.setDropDownTitle(Request.QueryString["parent"], Request.QueryString["now"]);
    }
</script>
<asp:Content ContentPlaceHolderID="Main" runat="server"><uc:tab ID="ucTab" runat="server" /></asp:Content>
