<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.adminLogin" %>
<html><head><title>后台登录</title></head><body>
<form id="Form1" runat="server">
<table id="Table2" runat="server"><tr><td>
用户名 <asp:TextBox ID="txtusername" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtusername" ErrorMessage="*" /><br />
密码 <asp:TextBox ID="txtpassword" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtpassword" ErrorMessage="*" /><br />
验证码 <asp:TextBox ID="txtNumber" runat="server" /><asp:Image ID="Image1" runat="server" ImageUrl="~/drawpic.aspx" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtNumber" ErrorMessage="*" /><br />
<asp:Button ID="Button1" runat="server" Text="登录" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/default.aspx">返回首页</asp:HyperLink>
</td></tr></table>
<table id="Table3" runat="server"><tr><td>
<asp:Label ID="Label1" runat="server" /> 已登录后台 <a href="admin_main.htm">进入管理</a>
<asp:Button ID="Button2" runat="server" Text="退出" CausesValidation="false" />
</td></tr></table>
</form>
</body></html>
