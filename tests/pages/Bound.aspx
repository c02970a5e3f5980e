<%@ Page Language="C#" %>
<%-- Test page: a Head bound to rows, a CenterLeftMenu bound through DataSourceID, a FlashImageView
     bound on the first request only, and an ImageView declared without a size. --%>
<script runat="server">
    public class Row
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Text { get; set; }
        public static Row[] Select()
        {
            return new[] {
                new Row { Id = 1, ParentId = 0, Text = "People" },
                new Row { Id = 2, ParentId = 1, Text = "Users" },
                new Row { Id = 3, ParentId = 0, Text = "Reports" },
                new Row { Id = 4, ParentId = 3, Text = "Daily" },
                new Row { Id = 5, ParentId = 1, Text = "Groups" },
            };
        }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        // The page's own class is not found by name; the data source gets it assembly-qualified.
        MenuSource.TypeName = typeof(Row).AssemblyQualifiedName;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Head1.DataSource = Row.Select();
            Head1.DataBind();
            // Bound twice, as after a change of its data; the first row has no text and no link.
            FlashImageView1.DataSource = new[] {
                new { Image = "a.png", Text = (string)null, Url = (string)null },
                new { Image = "b.png", Text = "Tom & Jerry", Url = "Default.aspx?x=1&y=2" },
            };
            FlashImageView1.DataBind();
            FlashImageView1.DataBind();
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Bound test</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <bvm:Head ID="Head1" runat="server" DataTextField="Text" DataCommandArgumentField="Id" DataCellCount="3" />
        <asp:ObjectDataSource ID="MenuSource" runat="server" SelectMethod="Select" />
        <bvm:CenterLeftMenu ID="CenterLeftMenu1" runat="server" DataSourceID="MenuSource"
            DataParentField="ParentId" DataPrimaryKeyField="Id" DataTextField="Text" />
        <bv:FlashImageView ID="FlashImageView1" runat="server" DataImageField="Image" DataTextField="Text" DataUrlField="Url" />
        <bv:ImageView ID="ImageView1" runat="server" />
    </form>
</body>
</html>
