<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.presentMng" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html><head><title>礼品管理</title></head><body>
<form runat="server">
名称 <asp:TextBox ID="txtpresenttitle" runat="server" />
积分不超过 <asp:TextBox ID="txtintNum" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtintNum" Type="Integer" MinimumValue="0" MaximumValue="100000000" ErrorMessage="请输入数字" />
<asp:DropDownList ID="txtIsUp" runat="server"><asp:ListItem Value="255">全部</asp:ListItem><asp:ListItem Value="1">上架</asp:ListItem><asp:ListItem Value="0">下架</asp:ListItem></asp:DropDownList>
<asp:Button ID="Button1" runat="server" Text="查询" /> <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="presentAdd.aspx">添加礼品</asp:HyperLink>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="RowID" HeaderText="编号" />
<asp:BoundColumn DataField="PresentTitle" HeaderText="名称" />
<asp:BoundColumn DataField="IntNum" HeaderText="积分" />
<asp:BoundColumn DataField="IsUp_flag" HeaderText="上架" />
<asp:BoundColumn DataField="PutDate" HeaderText="时间" />
<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="RowID" DataNavigateUrlFormatString="presentAdd.aspx?presentid={0}" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" />
</form></body></html>
