<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.presentOrder" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<uc:head runat="server" />
<h3>兑换 <asp:Label ID="txtpresentTitle" runat="server" /></h3>
<div>所需积分 <asp:Label ID="txtIntNum" runat="server" /></div>
<div>姓名 <asp:TextBox ID="txtRealName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtRealName" ErrorMessage="*" /></div>
<div>地址 <asp:TextBox ID="txtAddress" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtAddress" ErrorMessage="*" /></div>
<div>邮编 <asp:TextBox ID="txtPostCode" runat="server" MaxLength="6" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPostCode" ErrorMessage="*" /></div>
<div>电话 <asp:TextBox ID="txtTel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtTel" ErrorMessage="*" /></div>
<div>邮箱 <asp:TextBox ID="txtEmail" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtEmail" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="邮箱格式不对" /></div>
<asp:Button ID="Button1" runat="server" Text="提交订单" />
<asp:Label ID="msg" runat="server" />
<uc:bottom runat="server" />
