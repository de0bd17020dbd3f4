<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register Src="~/Common/JQueryControls/datetimepicker.ascx" TagPrefix="uc" TagName="datetimepicker" %>
<script runat="server">
    // ?type=RocDate&value=113/03/05&enabled=false (type= leaves sType unset); a postback shows Value in lblValue.
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            lblValue.Text = "[" + dtp.Value + "]";
            return;
        }
        if (Request.QueryString["type"] != "")
            dtp.sType = (Common_JQueryControls_datetimepicker.FieldTypes)Enum.Parse(typeof(Common_JQueryControls_datetimepicker.FieldTypes), Request.QueryString["type"]);
        dtp.Value = Request.QueryString["value"];
        if (Request.QueryString["enabled"] == "false")
            dtp.Enabled = false;
    }
</script>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:datetimepicker ID="dtp" runat="server" />
    <asp:Label ID="lblValue" runat="server" />
</asp:Content>
