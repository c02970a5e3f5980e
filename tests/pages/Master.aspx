<%@ Page Language="C#" %>
<%-- Test page: a Master whose CacheMode (?mode=) and CenterLeftMenuMultiLine (?multi=1) the test picks. --%>
<script runat="server">
    protected void Page_PreInit(object sender, EventArgs e)
    {
        string mode = Request.QueryString["mode"];
        if (!String.IsNullOrEmpty(mode))
        {
            Master1.CacheMode = (BrisaVik.SDK.Web.CacheConversationMode)Enum.Parse(typeof(BrisaVik.SDK.Web.CacheConversationMode), mode);
            Master1.CacheName = "T" + mode + Request.QueryString["run"];
        }
        Master1.CenterLeftMenuMultiLine = Request.QueryString["multi"] == "1";
    }

    // Mono sends the nested panels' HTML only when the outer ones update too.
    protected void Master1_CenterLeftMenuAction(object sender, BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenuActionEventArgs e)
    {
        Master1.AllUpdate();
    }

    protected void Master1_CenterLeftMenuCommand(object sender, BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenuCommandEventArgs e)
    {
        Master1.AllUpdate();
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Master test</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <bvm:Master ID="Master1" runat="server" AutomaticLoadControl="true" DefaultAscx="~/Ascx/Welcome.ascx"
            OnCenterLeftMenuAction="Master1_CenterLeftMenuAction" OnCenterLeftMenuCommand="Master1_CenterLeftMenuCommand">
            <CenterLeftMenuTitles>
                <bvm:CenterLeftMenuTitle Text="One" IsExpanded="true">
                    <bvm:CenterLeftMenuButton Text="Welcome" Ascx="~/ASCX/WELCOME.ascx" />
                    <bvm:CenterLeftMenuButton Text="Users" Ascx="~/Ascx/Users.ascx" />
                </bvm:CenterLeftMenuTitle>
                <bvm:CenterLeftMenuTitle Text="Two">
                    <bvm:CenterLeftMenuButton Text="Reports" Ascx="~/Ascx/Reports.ascx" />
                </bvm:CenterLeftMenuTitle>
                <bvm:CenterLeftMenuTitle Text="Three" />
            </CenterLeftMenuTitles>
        </bvm:Master>
    </form>
</body>
</html>
