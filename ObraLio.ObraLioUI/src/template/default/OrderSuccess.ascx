<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.OrderSuccess" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<uc:head runat="server" />
<h3>订单已提交, 积分已扣除</h3>
<h3>热门礼品</h3>
<asp:DataGrid ID="DataGrid5" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="礼品"><ItemTemplate><a href="<%# ResolveUrl("~/presentView.aspx?presentID=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "PresentTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="IntNum" HeaderText="积分" />
</Columns>
</asp:DataGrid>
<uc:bottom runat="server" />
