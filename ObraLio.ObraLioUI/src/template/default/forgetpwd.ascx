<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.forgetpwd" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<table id="Table2" runat="server">
<tr><td>用户名</td><td><asp:TextBox ID="txtusername" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtusername" ErrorMessage="*" /></td></tr>
<tr><td>验证码</td><td><asp:TextBox ID="txtNumber" runat="server" />
<asp:Image ID="Image1" runat="server" ImageUrl="~/drawpic.aspx" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtNumber" ErrorMessage="*" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="下一步" /></td></tr>
</table>
<uc:bottom runat="server" />
