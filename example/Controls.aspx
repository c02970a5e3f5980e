<%@ Page Language="C#" %>
<%@ Import Namespace="BrisaVik.SDK.Web.Controls.Manage" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        FlashImageView1.DataSource = new[] {
            new { Image = "Images/photo.png", Text = "First", Url = "Default.aspx" },
            new { Image = "Images/photo.png", Text = "Second", Url = "Controls.aspx" },
        };
        FlashImageView1.DataBind();
    }

    protected void Head1_Expansion(object sender, CommandEventArgs e)
    {
        Status.Text = HttpUtility.HtmlEncode("Head Expansion: " + e.CommandArgument);
    }

    protected void CenterLeftMenu1_Command(object sender, CenterLeftMenuCommandEventArgs e)
    {
        Status.Text = HttpUtility.HtmlEncode("CenterLeftMenu Command: " + e.Button.Text);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Controls</title>
</head>
<body style="margin:0;font-size:12px">
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="HeadPanel" runat="server" UpdateMode="Conditional">
            <ContentTemplate>
                <bvm:Head ID="Head1" runat="server" BackColor="#4296ce" AutomaticLoadControl="true" AutomaticLoadControlID="CenterRight1"
                    OnExpansion="Head1_Expansion">
                    <LogoTemplate><span style="font-size:16px;color:#fff;padding-left:8px">Controls</span></LogoTemplate>
                    <Items>
                        <bvm:HeadItem Text="Users" Ascx="~/Ascx/Users.ascx" CommandArgument="users" />
                        <bvm:HeadItem Text="Reports" Ascx="~/Ascx/Reports.ascx" CommandArgument="reports" />
                    </Items>
                </bvm:Head>
            </ContentTemplate>
        </asp:UpdatePanel>
        <bvm:CenterHead ID="CenterHead1" runat="server" Width="760px" Height="30px" LeftCellWidth="300px" CenterCellWidth="200px" RightCellWidth="20px">
            <MenuCellTemplate><b>Menu</b></MenuCellTemplate>
            <LeftCellTemplate>Left cell</LeftCellTemplate>
            <CenterCellTemplate>Center cell</CenterCellTemplate>
        </bvm:CenterHead>
        <table cellpadding="0" cellspacing="0" style="width:760px"><tr>
            <td style="width:150px;vertical-align:top">
                <asp:UpdatePanel ID="MenuPanel" runat="server" UpdateMode="Conditional">
                    <ContentTemplate>
                        <bvm:CenterLeftMenu ID="CenterLeftMenu1" runat="server" Width="150px"
                            AutomaticLoadControl="true" AutomaticLoadControlID="CenterRight1" OnCommand="CenterLeftMenu1_Command">
                            <Titles>
                                <bvm:CenterLeftMenuTitle Text="Pages" IsExpanded="true">
                                    <bvm:CenterLeftMenuButton Text="Welcome" Ascx="~/Ascx/Welcome.ascx" />
                                    <bvm:CenterLeftMenuButton Text="Users" Ascx="~/Ascx/Users.ascx" />
                                </bvm:CenterLeftMenuTitle>
                            </Titles>
                        </bvm:CenterLeftMenu>
                    </ContentTemplate>
                </asp:UpdatePanel>
            </td>
            <td style="vertical-align:top">
                <bvm:CenterRight ID="CenterRight1" runat="server" Width="610px" CacheName="ControlsAscx" DefaultAscx="~/Ascx/Welcome.ascx" />
            </td>
        </tr></table>
        <bvm:CenterEnd ID="CenterEnd1" runat="server" Width="760px" Height="10px" MenuCellWidth="150px" LeftCellWidth="12px" RightCellWidth="14px" />
        <bvm:Copyright ID="Copyright1" runat="server" Width="760px" Height="51px">
            <ContentTemplate>Copyright example</ContentTemplate>
        </bvm:Copyright>
        <asp:UpdatePanel ID="StatusPanel" runat="server">
            <ContentTemplate><asp:Label ID="Status" runat="server" /></ContentTemplate>
        </asp:UpdatePanel>
        <div style="padding:8px">
            <bv:ImageView ID="ImageView1" runat="server" Width="120px" Height="80px" BorderImageWidth="10px" Src="Images/photo.png" Name="A photo" />
            <bv:FlashImageView ID="FlashImageView1" runat="server" Width="320px" Height="240px" TextHeight="20px"
                DataImageField="Image" DataTextField="Text" DataUrlField="Url" />
            <p>
                <bv:ImageUrl ID="ImageUrl1" runat="server" Url="Images/photo.png" PostUrl="Default.aspx" Target="_self" Width="48px" Height="36px" AlternateText="photo">
                    <Query>
                        <bvw:UrlQueryItem Name="id" Value="7" />
                        <bvw:UrlQueryItem Name="q" Value="a b&amp;c" IsUrlEncode="true" />
                    </Query>
                </bv:ImageUrl>
                <bv:LinkToUrl ID="LinkToUrl1" runat="server" PostUrl="Default.aspx" Text="To the Master" Target="_blank">
                    <Query>
                        <bvw:UrlQueryItem Name="from" Value="controls" />
                        <bvw:UrlQueryItem Name="name" Value="张 三" IsUrlEncode="true" />
                    </Query>
                </bv:LinkToUrl>
            </p>
        </div>
    </form>
</body>
</html>
