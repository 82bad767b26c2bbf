<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.getAnswer" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<table id="Table2" runat="server">
<tr><td>用户名</td><td><asp:Label ID="tusername" runat="server" /></td></tr>
<tr><td>密码提示问题</td><td><asp:Label ID="task" runat="server" /></td></tr>
<tr><td>答案</td><td><asp:TextBox ID="txtanswer" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtanswer" ErrorMessage="*" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="下一步" /></td></tr>
</table>
<uc:bottom runat="server" />
