<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.catalog" %>
<form id="Form1" runat="server">
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><a href="<%# ResolveUrl(buildURL(DataBinder.Eval(Container.DataItem, "RowID"))) %>"><%# DataBinder.Eval(Container.DataItem, "ClassType") %></a> (<%# getAskCount(DataBinder.Eval(Container.DataItem, "RowID")) %>)
<asp:Repeater runat="server" DataSource='<%# getCarts(DataBinder.Eval(Container.DataItem, "RowID")) %>'>
<ItemTemplate> <a href="<%# ResolveUrl(buildURL(DataBinder.Eval(Container.DataItem, "RowID"))) %>"><%# DataBinder.Eval(Container.DataItem, "ClassType") %></a></ItemTemplate>
</asp:Repeater></ItemTemplate>
</asp:DataList>
<asp:Label ID="minedorCopyright" runat="server" />
</form>
