<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.admin_resetNum" %>
<html><head><title>统计</title></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a><br />
会员总数 <asp:Label ID="Label1" runat="server" /> 已审核 <asp:Label ID="Label2" runat="server" /><br />
<asp:DataList ID="DataGrid1" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "TypeName") %>: <%# DataBinder.Eval(Container.DataItem, "UserCount") %></ItemTemplate></asp:DataList>
问题总数 <asp:Label ID="Label5" runat="server" /> 回答总数 <asp:Label ID="Label6" runat="server" /><br />
<asp:DataList ID="DataGrid2" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "TypeName") %>: <%# DataBinder.Eval(Container.DataItem, "Num") %></ItemTemplate></asp:DataList>
<asp:Label ID="SysCount" runat="server" />
</form>
</body></html>
