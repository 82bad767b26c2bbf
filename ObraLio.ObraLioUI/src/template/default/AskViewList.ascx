<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.AskViewList" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsSearchBar" Src="inc/UsSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserLogin" Src="inc/UsUserLogin.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="af" Namespace="ActionlessForm" Assembly="ActionlessForm" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head><uc:Contentkey runat="server" title="问题列表" /><meta name="keywords" content="<%= MetaKey %>" /></head>
<body>
<af:Form ID="Form1" runat="server">
<uc:head runat="server" />
<uc:UsSearchBar ID="UsSearchBar1" runat="server" />
<uc:UsUserLogin ID="UsUserLogin1" runat="server" />
<div><asp:Label ID="navText" runat="server" /></div>
<h3><asp:Label ID="Label1" runat="server" /></h3>
<asp:DataList ID="DataList1" runat="server" RepeatColumns="5" RepeatDirection="Horizontal">
<ItemTemplate><a href="<%# ResolveUrl(buildURL(DataBinder.Eval(Container.DataItem, "RowID"))) %>"><%# DataBinder.Eval(Container.DataItem, "ClassType") %></a></ItemTemplate>
</asp:DataList>
<div>
<asp:HyperLink ID="hyall" runat="server">全部问题</asp:HyperLink>
<asp:HyperLink ID="hynew" runat="server">待解决</asp:HyperLink>
<asp:HyperLink ID="hyvote" runat="server">投票中</asp:HyperLink>
<asp:HyperLink ID="hyover" runat="server">已解决</asp:HyperLink>
<asp:HyperLink ID="hyhot" runat="server">热门问题</asp:HyperLink>
</div>
<asp:DataGrid ID="Datagrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="标题"><ItemTemplate><%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %> <a href="<%# ResolveUrl(buildContentURL(DataBinder.Eval(Container.DataItem, "RowID"))) %>"><%# DataBinder.Eval(Container.DataItem, "AskTitle") %></a> <%# getscore(DataBinder.Eval(Container.DataItem, "AskIntegral")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="回答数"><ItemTemplate><%# getReplyCount(DataBinder.Eval(Container.DataItem, "RowID")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# getTimeIn(DataBinder.Eval(Container.DataItem, "LastUpdate"), DataBinder.Eval(Container.DataItem, "AskState")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AskTime" HeaderText="提问时间" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="listPager" runat="server" PageSize="10" />
<asp:DataList ID="adList" runat="server">
<ItemTemplate><%# getLink(DataBinder.Eval(Container.DataItem, "AdID")) %></ItemTemplate>
</asp:DataList>
<uc:bottom runat="server" />
</af:Form>
</body>
</html>
