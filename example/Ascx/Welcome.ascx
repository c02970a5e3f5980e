<%@ Control Language="C#" %>
<div class="ascx">Welcome.ascx: the default user control, loaded on a first visit.</div>
