<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.admng" %>
<html><head><title>广告管理</title></head><body>
<form runat="server">
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true">
<asp:ListItem Value="">所有广告</asp:ListItem><asp:ListItem Value="1">首页广告</asp:ListItem><asp:ListItem Value="2">栏目广告</asp:ListItem><asp:ListItem Value="3">提问广告</asp:ListItem>
</asp:DropDownList>
<asp:Button ID="Button1" runat="server" Text="添加广告" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20">
<Columns>
<asp:BoundColumn DataField="AdID" HeaderText="编号" />
<asp:BoundColumn DataField="AdTitle" HeaderText="标题" />
<asp:BoundColumn DataField="AdURL" HeaderText="链接" />
<asp:TemplateColumn HeaderText="类型"><ItemTemplate><%# getAdtype(DataBinder.Eval(Container.DataItem, "AdType")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="栏目"><ItemTemplate><%# getclasstype(DataBinder.Eval(Container.DataItem, "ClassID")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="OverTime" HeaderText="到期" />
<asp:ButtonColumn CommandName="Edit" Text="修改" ButtonType="PushButton" />
<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
</Columns>
</asp:DataGrid>
</form></body></html>
