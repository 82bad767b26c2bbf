<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<script runat="server">
// No ObraLio.UICode control loads the article: this shows the one of ?artid=.
protected override void OnLoad(EventArgs e)
{
	ObraLio.BusEntity.Article art = ObraLio.BusFacade.ArticleFac.GetEntity(int.Parse(Request["artid"]));
	Label1.Text = art.ArticleTitle;
	content.Text = art.Content;
	base.OnLoad(e);
}
</script>
<html>
<head><uc:Contentkey runat="server" title="文章" /></head>
<body><form id="Form1" runat="server">
<uc:head runat="server" />
<h3><asp:Label ID="Label1" runat="server" /></h3>
<asp:Label ID="content" runat="server" />
<uc:bottom runat="server" />
</form></body>
</html>
