<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.presentView" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserLogin" Src="inc/UsUserLogin.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<uc:head runat="server" />
<uc:UsUserLogin ID="UsUserLogin1" runat="server" />
<h3><asp:Label ID="txtpresentTitle" runat="server" /></h3>
<div><asp:Image ID="presentPic" runat="server" /></div>
<div>所需积分 <asp:Label ID="txtIntNum" runat="server" /></div>
<div><asp:Label ID="txtBaseRemark" runat="server" /></div>
<asp:Button ID="Button1" runat="server" Text="兑换" CausesValidation="false" />
<asp:Label ID="msg" runat="server" />
<h3>热门礼品</h3>
<asp:DataGrid ID="DataGrid5" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="礼品"><ItemTemplate><a href="<%# ResolveUrl("~/presentView.aspx?presentID=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "PresentTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="IntNum" HeaderText="积分" />
</Columns>
</asp:DataGrid>
<uc:bottom runat="server" />
