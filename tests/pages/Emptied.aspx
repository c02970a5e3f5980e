<%@ Page Language="C#" %>
<%-- Test page: a Master, a Head and a CenterLeftMenu whose titles and items a click empties. --%>
<script runat="server">
    protected void Empty_Click(object sender, EventArgs e)
    {
        Master1.CenterLeftMenuTitles.Clear();
        Head1.Items.Clear();
        CenterLeftMenu1.Titles.Clear();
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Emptied test</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:LinkButton ID="Empty" runat="server" Text="Empty" OnClick="Empty_Click" />
        <bvm:Master ID="Master1" runat="server">
            <CenterLeftMenuTitles><bvm:CenterLeftMenuTitle Text="MasterTitle" /></CenterLeftMenuTitles>
        </bvm:Master>
        <bvm:Head ID="Head1" runat="server"><Items><bvm:HeadItem Text="HeadItem" /></Items></bvm:Head>
        <bvm:CenterLeftMenu ID="CenterLeftMenu1" runat="server">
            <Titles><bvm:CenterLeftMenuTitle Text="MenuTitle" /></Titles>
        </bvm:CenterLeftMenu>
    </form>
</body>
</html>
