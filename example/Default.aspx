<%@ Page Language="C#" %>
<%@ Import Namespace="BrisaVik.SDK.Web.Controls.Manage" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        // A sign-in page would set this; the example signs "admin" in on a first visit.
        if (!IsPostBack && Session["User"] == null && Request.QueryString["signedout"] == null)
            Session["User"] = "admin";
        if (Session["Said"] != null)
        {
            Status.Text = HttpUtility.HtmlEncode((string)Session["Said"]);
            Session.Remove("Said");
        }
        SignedIn.Text = HttpUtility.HtmlEncode((Session["User"] as string) ?? "nobody");
    }

    // Master's panels are nested; Mono sends a nested panel's new HTML only when its outer panel
    // updates too, so each handler updates all of them.
    void Say(string text)
    {
        Status.Text = HttpUtility.HtmlEncode(text);
        Master1.AllUpdate();
    }

    protected void Master1_Expansion(object sender, CommandEventArgs e)
    {
        Say("Expansion: " + e.CommandName + " " + e.CommandArgument);
    }

    protected void Master1_HeadLogout(object sender, CommandEventArgs e)
    {
        // Master removes Session["User"] and redirects after this; the next page shows the text.
        Session["Said"] = "HeadLogout: " + Session["User"] + " signed out";
    }

    protected void Master1_CenterLeftMenuAction(object sender, CenterLeftMenuActionEventArgs e)
    {
        Say("CenterLeftMenuAction: " + e.Title.Text + (e.IsExpanded ? " expanded" : " collapsed"));
    }

    protected void Master1_CenterLeftMenuCommand(object sender, CenterLeftMenuCommandEventArgs e)
    {
        Say("CenterLeftMenuCommand: " + e.Button.Text + " " + e.CommandName + " " + e.CommandArgument);
    }

    protected void OpenReports_Click(object sender, EventArgs e)
    {
        // The page loads a user control itself and hands it to the Master.
        Master1.UpdateAscx(LoadControl("~/Ascx/Reports.ascx"));
        Say("UpdateAscx(Control): Reports.ascx");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Master</title>
</head>
<body style="margin:0">
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="StatusPanel" runat="server">
            <ContentTemplate>
                <div style="font-size:12px;padding:2px">
                    Signed in: <asp:Label ID="SignedIn" runat="server" /> |
                    <asp:LinkButton ID="OpenReports" runat="server" Text="Open reports" OnClick="OpenReports_Click" /> |
                    <asp:Label ID="Status" runat="server" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <bvm:Master ID="Master1" runat="server" AutomaticLoadControl="true"
            DefaultAscx="~/Ascx/Welcome.ascx" HeadLogoutSessionName="User" HeadLogoutUrl="Default.aspx?signedout=1"
            CopyrightWidth="760px"
            OnExpansion="Master1_Expansion" OnHeadLogout="Master1_HeadLogout"
            OnCenterLeftMenuAction="Master1_CenterLeftMenuAction" OnCenterLeftMenuCommand="Master1_CenterLeftMenuCommand">
            <HeadLogoTemplate><span style="font-size:16px;color:#fff;padding-left:8px">Example</span></HeadLogoTemplate>
            <HeadItems>
                <bvm:HeadItem Text="Users" Ascx="~/Ascx/Users.ascx" CommandName="Open" CommandArgument="users" />
                <bvm:HeadItem Text="Reports" Ascx="~/Ascx/Reports.ascx" CommandName="Open" CommandArgument="reports" />
            </HeadItems>
            <CenterHeadCenterCellTemplate><span style="font-size:12px">Center head</span></CenterHeadCenterCellTemplate>
            <CenterLeftMenuTitles>
                <bvm:CenterLeftMenuTitle Text="People" IsExpanded="true">
                    <bvm:CenterLeftMenuButton Text="Welcome" Ascx="~/Ascx/Welcome.ascx" CommandName="Show" CommandArgument="welcome" />
                    <bvm:CenterLeftMenuButton Text="Users" Ascx="~/Ascx/Users.ascx" CommandName="Show" CommandArgument="users" />
                </bvm:CenterLeftMenuTitle>
                <bvm:CenterLeftMenuTitle Text="Reports">
                    <bvm:CenterLeftMenuButton Text="Reports" Ascx="~/Ascx/Reports.ascx" CommandName="Show" CommandArgument="reports" />
                </bvm:CenterLeftMenuTitle>
            </CenterLeftMenuTitles>
            <CopyrightContentTemplate><span style="font-size:12px;color:#fff">Copyright example</span></CopyrightContentTemplate>
        </bvm:Master>
    </form>
</body>
</html>
