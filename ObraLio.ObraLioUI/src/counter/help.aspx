<%@ Page Language="C#" AutoEventWireup="false" Inherits="counter.help" %>
<html><head><title>计数器管理员登录</title></head><body>
<form id="Form1" runat="server">
<div><asp:Label ID="lblmsg" runat="server" /></div>
<div>用户名 <asp:TextBox ID="tbadminName" runat="server" /></div>
<div>密码 <asp:TextBox ID="tbadminPass" runat="server" TextMode="Password" /></div>
<asp:Button ID="btnLogin" runat="server" Text="登录" />
</form>
</body></html>
