<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.common.CatalogSelect" %>
<html><head><title>选择分类</title></head><body>
<form runat="server">
<asp:Label ID="CurentClass" runat="server" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="RowID" HeaderText="编号" />
<asp:BoundColumn DataField="ClassType" HeaderText="分类" />
<asp:TemplateColumn HeaderText="下级分类"><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# "CatalogSelect.aspx?catid=" + DataBinder.Eval(Container.DataItem, "RowID") %>'>下级分类</asp:HyperLink></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form></body></html>
