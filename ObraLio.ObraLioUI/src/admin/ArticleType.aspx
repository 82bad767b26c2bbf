<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.ArticleType" %>
<html><head><title>文章类别</title></head><body>
<form runat="server">
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="ArticleTypeID" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="ArticleType" HeaderText="类别" />
<asp:EditCommandColumn EditText="修改" UpdateText="保存" CancelText="取消" ButtonType="PushButton" />
<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
</Columns>
</asp:DataGrid>
<p>新类别 <asp:TextBox ID="txttypename" runat="server" /> <asp:Button ID="Button1" runat="server" Text="添加" /> <asp:Label ID="msg" runat="server" /></p>
</form></body></html>
