<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.changePwd" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<table id="Table2" runat="server">
<tr><td>新密码</td><td><asp:TextBox ID="txtpwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtpwd" ErrorMessage="*" /></td></tr>
<tr><td>确认新密码</td><td><asp:TextBox ID="txtrepwd" runat="server" TextMode="Password" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtrepwd" ControlToCompare="txtpwd" ErrorMessage="两次密码不一致" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" /></td></tr>
</table>
<uc:bottom runat="server" />
