<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.ArticleList" %>
<html><head><title>文章管理</title></head><body>
<form runat="server">
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" DataTextField="ArticleType" DataValueField="ArticleTypeID" />
<asp:Button ID="Button1" runat="server" Text="添加文章" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20">
<Columns>
<asp:BoundColumn DataField="ArticleID" HeaderText="编号" />
<asp:BoundColumn DataField="ArticleTitle" HeaderText="标题" />
<asp:BoundColumn DataField="ArticleType" HeaderText="类别" />
<asp:BoundColumn DataField="InputTime" HeaderText="时间" />
<asp:ButtonColumn CommandName="Edit" Text="修改" ButtonType="PushButton" />
<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
</Columns>
</asp:DataGrid>
</form></body></html>
