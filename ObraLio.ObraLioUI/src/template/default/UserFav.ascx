<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.UserFav" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<form id="Form1" runat="server">
<uc:head runat="server" />
<h3>收藏夹</h3>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10">
<Columns>
<asp:BoundColumn DataField="Fav_ID" HeaderText="编号" />
<asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href="<%# DataBinder.Eval(Container.DataItem, "Fav_URL") %>" target="_blank"><%# DataBinder.Eval(Container.DataItem, "Fav_Title") %></a></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
<a href="<%= ResolveUrl("~/AddFav.aspx") %>">添加收藏</a>
<uc:bottom runat="server" />
</form>
