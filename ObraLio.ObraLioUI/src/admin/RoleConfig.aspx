<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.RoleConfig" %>
<html><head><title>参数设置</title></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a> <asp:Label ID="msg" runat="server" /><br />
输入框默认文字 <asp:TextBox ID="txtDefaultInput" runat="server" /> <asp:Button ID="Button1" runat="server" Text="修改" /><br />
提问每被浏览次数 <asp:TextBox ID="txthotclicks" runat="server" /> <asp:Button ID="Button2" runat="server" Text="修改" /><br />
提问者得到热点积分 <asp:TextBox ID="txthotScore" runat="server" /> <asp:Button ID="Button3" runat="server" Text="修改" /><br />
回答每得到票数 <asp:TextBox ID="txthotanswer" runat="server" /> <asp:Button ID="Button5" runat="server" Text="修改" /><br />
回答者得到积分 <asp:TextBox ID="txthotAnswerscore" runat="server" /> <asp:Button ID="Button4" runat="server" Text="修改" /><br />
每次登录奖励积分 <asp:TextBox ID="txtLoginScore" runat="server" /> <asp:Button ID="Button6" runat="server" Text="修改" /><br />
<asp:Label ID="Label1" runat="server" /> <asp:Button ID="btnAutoInput" runat="server" />
</form>
</body></html>
