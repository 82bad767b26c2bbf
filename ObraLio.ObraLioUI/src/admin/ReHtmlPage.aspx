<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.ReHtmlPage" %>
<html><head><title>生成静态首页</title></head><body>
<form runat="server">
<p>把首页生成为 <a href="../index.htm" target="_blank">index.htm</a></p>
<asp:TextBox ID="txtadtitle" runat="server" Visible="false" /> <asp:CheckBox ID="UsingHtml" runat="server" Visible="false" />
<asp:Button ID="Button1" runat="server" Text="生成" /> <asp:Button ID="Button2" runat="server" Visible="false" /> <asp:Label ID="msg" runat="server" />
</form></body></html>
