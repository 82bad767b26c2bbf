<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.expert" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<uc:head runat="server" />
<h3>专家</h3>
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="专家"><ItemTemplate><a href="<%# ResolveUrl("~/userInfo.aspx?userid=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "Username") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Point" HeaderText="积分" />
<asp:TemplateColumn HeaderText="回答数"><ItemTemplate><%# getUserAnswerCount(DataBinder.Eval(Container.DataItem, "RowID")) %></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" />
<uc:bottom runat="server" />
