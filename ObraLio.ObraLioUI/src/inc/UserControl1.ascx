<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.inc.Contentkey" %>
<script runat="server">
// The head of every template page. Mono's Server.Transfer gives a transferred template no postback,
// so the form posts to the template's own address; the base, written before any script that the
// page's code writes, makes the code's relative addresses resolve at the web root.
protected override void OnInit(EventArgs e) { Response.Write("<base href=\"" + ResolveUrl("~/") + "\" />"); base.OnInit(e); }
protected override void OnPreRender(EventArgs e) { if (Page.Form != null) Page.Form.Action = Request.CurrentExecutionFilePath + Request.Url.Query; base.OnPreRender(e); }
</script>
<title><%= title %></title>
<meta name="keywords" content="<%= keywords %>" />
<meta name="description" content="<%= description %>" />
<meta name="copyright" content="<%= Copyright %>" />
