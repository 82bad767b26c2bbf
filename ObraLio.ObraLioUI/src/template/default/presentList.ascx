<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.presentList" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<uc:head runat="server" />
<h3>礼品</h3>
<div>名称 <asp:TextBox ID="txtpresenttitle" runat="server" />
积分不超过 <asp:TextBox ID="txtintNum" runat="server" />
<asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtintNum" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="积分必须为数字" />
<asp:Button ID="Button1" runat="server" Text="查找" /></div>
<asp:DataList ID="DataGrid1" runat="server">
<ItemTemplate><a href="<%# ResolveUrl("~/presentView.aspx?presentID=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "PresentTitle") %></a> <%# DataBinder.Eval(Container.DataItem, "IntNum") %> 积分</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" />
<uc:bottom runat="server" />
