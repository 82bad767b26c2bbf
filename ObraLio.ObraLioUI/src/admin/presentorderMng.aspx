<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.presentorderMng" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<%@ Register TagPrefix="fc" Namespace="FireControl" Assembly="FireControl" %>
<html><head><title>礼品订单</title></head><body>
<form runat="server">
从 <fc:DateTimePicker ID="begintime" runat="server" AllowNull="true" /> 到 <fc:DateTimePicker ID="endTime" runat="server" AllowNull="true" />
<asp:DropDownList ID="txtIsUp" runat="server"><asp:ListItem Value="255">全部</asp:ListItem><asp:ListItem Value="0">未处理</asp:ListItem><asp:ListItem Value="1">处理中</asp:ListItem><asp:ListItem Value="2">处理完成</asp:ListItem><asp:ListItem Value="3">处理失败</asp:ListItem></asp:DropDownList>
<asp:Button ID="Button1" runat="server" Text="查询" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="RowID" HeaderText="编号" />
<asp:BoundColumn DataField="PresentTitle" HeaderText="礼品" />
<asp:TemplateColumn HeaderText="会员"><ItemTemplate><%# getUserID(DataBinder.Eval(Container.DataItem, "UserID")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="IntNum" HeaderText="积分" />
<asp:BoundColumn DataField="UseDate" HeaderText="时间" />
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# getorderState(DataBinder.Eval(Container.DataItem, "State_flag")) %></ItemTemplate></asp:TemplateColumn>
<asp:HyperLinkColumn Text="处理" DataNavigateUrlField="RowID" DataNavigateUrlFormatString="dopresentorder.aspx?rowid={0}" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" />
</form></body></html>
