<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.UsChangepwd" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<table id="Table2" runat="server">
<tr><td>旧密码</td><td><asp:TextBox ID="txtoldpwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtoldpwd" ErrorMessage="*" /></td></tr>
<tr><td>新密码</td><td><asp:TextBox ID="txtpassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtpassword" ErrorMessage="*" /></td></tr>
<tr><td>确认新密码</td><td><asp:TextBox ID="txtpassword2" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator3" runat="server" ControlToValidate="txtpassword2" ErrorMessage="*" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtpassword2" ControlToCompare="txtpassword" ErrorMessage="两次密码不一致" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" /></td></tr>
</table>
<uc:bottom runat="server" />
