<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.topUser" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<form id="Form1" runat="server">
<uc:head runat="server" />
<h3>积分排行</h3>
<asp:DataGrid ID="dgUsertop20" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="名次" />
<asp:TemplateColumn HeaderText="用户"><ItemTemplate><a href="<%# ResolveUrl("~/userInfo.aspx?userid=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "Username") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Point" HeaderText="积分" />
</Columns>
</asp:DataGrid>
<h3>提问排行</h3>
<asp:DataGrid ID="dgaskcount" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="名次" />
<asp:TemplateColumn HeaderText="用户"><ItemTemplate><a href="<%# ResolveUrl("~/userInfo.aspx?userid=" + DataBinder.Eval(Container.DataItem, "rowid")) %>"><%# DataBinder.Eval(Container.DataItem, "username") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="askcount" HeaderText="提问数" />
</Columns>
</asp:DataGrid>
<h3>回答排行</h3>
<asp:DataGrid ID="dgansweruser" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="名次" />
<asp:TemplateColumn HeaderText="用户"><ItemTemplate><a href="<%# ResolveUrl("~/userInfo.aspx?userid=" + DataBinder.Eval(Container.DataItem, "rowid")) %>"><%# DataBinder.Eval(Container.DataItem, "username") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="answercount" HeaderText="回答数" />
</Columns>
</asp:DataGrid>
<h3>专家</h3>
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="专家"><ItemTemplate><a href="<%# ResolveUrl("~/userInfo.aspx?userid=" + DataBinder.Eval(Container.DataItem, "RowID")) %>"><%# DataBinder.Eval(Container.DataItem, "Username") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Point" HeaderText="积分" />
</Columns>
</asp:DataGrid>
<a href="<%= ResolveUrl("~/expert.aspx") %>">全部专家</a>
<uc:bottom runat="server" />
</form>
