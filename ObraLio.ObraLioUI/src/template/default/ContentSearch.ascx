<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.ContentSearch" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<h3>搜索结果</h3>
<asp:DataList ID="DataList2" runat="server">
<ItemTemplate>[<%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %>] <a href="UsviewContent.aspx?rowID=<%# DataBinder.Eval(Container.DataItem, "RowID") %>"><%# subTitle(DataBinder.Eval(Container.DataItem, "AskTitle")) %></a> <%# DataBinder.Eval(Container.DataItem, "AskTime") %></ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="10" />
<asp:DataList ID="DataList1" runat="server" />
<uc:bottom runat="server" />
