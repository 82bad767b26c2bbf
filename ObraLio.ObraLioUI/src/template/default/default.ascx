<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.WebForm1" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsSearchBar" Src="inc/UsSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserLogin" Src="inc/UsUserLogin.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="首页" /></head>
<body>
<form id="Form1" runat="server">
<uc:head runat="server" />
<uc:UsSearchBar ID="UsSearchBar1" runat="server" />
<uc:UsUserLogin ID="UsUserLogin1" runat="server" />
<h3>问题分类</h3>
<script type="text/javascript" src="script/index.aspx?type=class&amp;js=1&amp;showchild=true&amp;parid=0&amp;ishot=0&amp;isintro=0&amp;parcount=10&amp;childcount=5&amp;colomcount=2"></script>
<h3>待解决的问题</h3>
<script type="text/javascript" src="script/index.aspx?type=ask&amp;js=1&amp;parid=0&amp;asktype=default&amp;count=10&amp;ishot=0&amp;isintro=0"></script>
<h3>已解决的问题</h3>
<script type="text/javascript" src="script/index.aspx?type=ask&amp;js=1&amp;parid=0&amp;asktype=over&amp;count=10&amp;ishot=0&amp;isintro=0"></script>
<asp:DataGrid ID="DataGrid3" runat="server" />
<asp:DataList ID="gonggaolist" runat="server" />
<asp:DataList ID="adList" runat="server">
<ItemTemplate><%# getLink(DataBinder.Eval(Container.DataItem, "AdID")) %></ItemTemplate>
</asp:DataList>
<uc:bottom runat="server" />
</form>
</body>
</html>
