<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.dopresentorder" %>
<html><head><title>处理订单</title></head><body>
<form runat="server">
<table>
<tr><td>编号</td><td><asp:Label ID="txtRowID" runat="server" /></td></tr>
<tr><td>礼品</td><td><asp:Label ID="txtpresentID" runat="server" /></td></tr>
<tr><td>积分</td><td><asp:Label ID="txtintNum" runat="server" /></td></tr>
<tr><td>会员</td><td><asp:Label ID="txtUserID" runat="server" /></td></tr>
<tr><td>下单时间</td><td><asp:Label ID="txtUseDate" runat="server" /></td></tr>
<tr><td>状态</td><td><asp:Label ID="txtState_flag" runat="server" /></td></tr>
<tr><td>处理时间</td><td><asp:Label ID="txtPassDate" runat="server" /></td></tr>
<tr><td>姓名</td><td><asp:Label ID="txtRealName" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:Label ID="txtAddress" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:Label ID="txtPostCode" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:Label ID="txtTel" runat="server" /></td></tr>
<tr><td>Email</td><td><asp:Label ID="txtEmail" runat="server" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="开始处理" /> <asp:Button ID="Button3" runat="server" Text="处理完成" /> <asp:Button ID="Button4" runat="server" Text="处理失败(退还积分)" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClientClick="window.location='presentorderMng.aspx';return false;" /> <asp:Label ID="msg" runat="server" />
</form></body></html>
