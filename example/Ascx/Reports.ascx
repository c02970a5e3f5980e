<%@ Control Language="C#" %>
<%@ Implements Interface="BrisaVik.SDK.Web.IAscxFileName" %>
<script runat="server">
    // Master.UpdateAscx(Control) stores TemplateSourceDirectory + "/" + AscxFileName, so that a
    // later request loads this file again.
    public string AscxFileName { get { return "Reports.ascx"; } }
</script>
<div class="ascx">Reports.ascx: loaded by the page itself through UpdateAscx(Control).</div>
