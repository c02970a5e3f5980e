<%@ Page Language="C#" %>
<%-- Test page: a standalone CenterHead with its own menu cell width and a CenterRight (cookie mode) that the page hands a user control. --%>
<script runat="server">
    protected void OpenReports_Click(object sender, EventArgs e)
    {
        CenterRight1.UpdateAscx(LoadControl("~/Ascx/Reports.ascx"));
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Center test</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <bvm:CenterHead ID="CenterHead1" runat="server" Width="760px" Height="30px" MenuCellWidth="120px" />
        <asp:LinkButton ID="OpenReports" runat="server" Text="Open reports" OnClick="OpenReports_Click" />
        <bvm:CenterRight ID="CenterRight1" runat="server" Width="610px" CacheName="CenterAscx" DefaultAscx="~/Ascx/Welcome.ascx" />
    </form>
</body>
</html>
