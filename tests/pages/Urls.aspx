<%@ Page Language="C#" %>
<%@ Import Namespace="BrisaVik.SDK.Web.IO" %>
<%-- Test page: the URL helpers inside a request. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        string physical = Server.MapPath("~/Images/photo.png");
        string url = this.UrlConvertor(physical);
        string local = this.UrlConvertorLocal(url);
        Result.Text = HttpUtility.HtmlEncode(String.Join("\n", new[] {
            "url=" + url,
            "local=" + local,
            "same=" + (System.IO.File.Exists(local) && System.IO.File.ReadAllBytes(local).Length == System.IO.File.ReadAllBytes(physical).Length),
            "root=" + BrisaVik.SDK.Web.Controls.Components.ImageUrl.UrlRoot,
        }));
    }
</script>
<!DOCTYPE html>
<html><body><form id="Form1" runat="server"><pre><asp:Literal ID="Result" runat="server" /></pre></form></body></html>
