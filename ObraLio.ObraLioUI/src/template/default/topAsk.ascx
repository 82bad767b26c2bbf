<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.topAsk" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<form id="Form1" runat="server">
<uc:head runat="server" />
<h3>浏览最多的问题</h3>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="问题"><ItemTemplate><%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %> <a href="<%# ResolveUrl("~/UsviewContent.aspx?rowID=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "AskTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="提问者"><ItemTemplate><%# getUserName(DataBinder.Eval(Container.DataItem, "UserName")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ViewCount" HeaderText="浏览" />
</Columns>
</asp:DataGrid>
<h3>回答最多的问题</h3>
<asp:DataGrid ID="Datagrid3" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="问题"><ItemTemplate><%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %> <a href="<%# ResolveUrl("~/UsviewContent.aspx?rowID=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "AskTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="提问者"><ItemTemplate><%# getUserName(DataBinder.Eval(Container.DataItem, "UserName")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Replay" HeaderText="回答" />
</Columns>
</asp:DataGrid>
<uc:bottom runat="server" />
</form>
