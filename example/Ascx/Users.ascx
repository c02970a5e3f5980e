<%@ Control Language="C#" %>
<div class="ascx">Users.ascx: a list of users would be here.</div>
