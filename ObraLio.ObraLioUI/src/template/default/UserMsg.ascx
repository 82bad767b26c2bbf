<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.UserMsg" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<form id="Form1" runat="server">
<uc:head runat="server" />
<h3>我的消息</h3>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href="<%# ResolveUrl("~/MsgView.aspx?id=" + DataBinder.Eval(Container.DataItem, "MsgID")) %>"><%# DataBinder.Eval(Container.DataItem, "MsgTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="发信人"><ItemTemplate><a href="<%# ResolveUrl("~/userInfo.aspx?userid=" + DataBinder.Eval(Container.DataItem, "MsgFrom")) %>"><%# DataBinder.Eval(Container.DataItem, "MsgFromName") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="MsgContent" HeaderText="内容" />
<asp:TemplateColumn HeaderText="字数"><ItemTemplate><%# getByte(DataBinder.Eval(Container.DataItem, "MsgContent")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="InputTime" HeaderText="时间" />
<asp:BoundColumn DataField="IsView" HeaderText="已读" />
<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="ChkSel" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="MsgID" HeaderText="编号" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" />
<asp:Button ID="Button1" runat="server" Text="删除选中" />
<uc:bottom runat="server" />
</form>
