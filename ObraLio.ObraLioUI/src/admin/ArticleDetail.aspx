<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.ArticleDetail" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html><head><title>文章</title></head><body>
<form runat="server">
<table>
<tr><td>标题</td><td><asp:TextBox ID="txtAskTitle" runat="server" /></td></tr>
<tr><td>类别</td><td><asp:DropDownList ID="DropDownList1" runat="server" DataTextField="ArticleType" DataValueField="ArticleTypeID" /></td></tr>
<tr><td>时间</td><td><asp:Label ID="txtAskTime" runat="server" /></td></tr>
<tr><td>方式</td><td><asp:RadioButtonList ID="txtAskState" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="true">内容</asp:ListItem><asp:ListItem Value="1">链接</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>链接地址</td><td><asp:TextBox ID="txtURL" runat="server" /></td></tr>
<tr><td>内容</td><td><FTB:FreeTextBox ID="txtAskContent" runat="server" Rows="15" Columns="80" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="修改" /> <asp:Button ID="Button2" runat="server" Text="返回" /> <asp:Label ID="msg" runat="server" />
</form></body></html>
