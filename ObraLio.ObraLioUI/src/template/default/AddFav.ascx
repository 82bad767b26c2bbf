<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.AddFav" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="添加收藏" /></head>
<body>
<form id="Form1" runat="server">
<table id="Table4" runat="server"><tr><td>用户名 <asp:TextBox ID="txtUsername" runat="server" /> 密码 <asp:TextBox ID="txtpwd" runat="server" TextMode="Password" /></td></tr></table>
<div>标题 <asp:TextBox ID="txtFav_title" runat="server" /></div>
<div>地址 <asp:TextBox ID="txtFav_URL" runat="server" /></div>
<asp:Button ID="Button1" runat="server" Text="添加" />
<asp:Label ID="msg2" runat="server" />
<uc:bottom runat="server" />
</form>
</body>
</html>
