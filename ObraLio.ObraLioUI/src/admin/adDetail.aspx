<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.adDetail" %>
<%@ Register TagPrefix="fc" Namespace="FireControl" Assembly="FireControl" %>
<html><head><title>广告</title>
<script>function setClass(id, text){document.getElementById('vClass').value=id;document.getElementById('txtAskClass').value=text;}</script></head><body>
<form runat="server">
<table>
<tr><td>标题</td><td><asp:TextBox ID="txtadtitle" runat="server" /></td></tr>
<tr><td>链接</td><td><asp:TextBox ID="txtadlink" runat="server" /></td></tr>
<tr><td>类型</td><td><asp:DropDownList ID="drpadtype" runat="server"><asp:ListItem Value="1">首页广告</asp:ListItem><asp:ListItem Value="2">栏目广告</asp:ListItem><asp:ListItem Value="3">提问广告</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>栏目(栏目和提问广告)</td><td><asp:TextBox ID="txtAskClass" runat="server" ReadOnly="true" /><input id="vClass" type="hidden" runat="server" /> <input type="button" value="选择" onclick="window.open('ClassTree.aspx')" /></td></tr>
<tr><td>到期时间</td><td><fc:DateTimePicker ID="txtoverTime" runat="server" AutoFillNow="true" /></td></tr>
<tr><td>到期后标题</td><td><asp:TextBox ID="txtDefaultad" runat="server" /></td></tr>
<tr><td>到期后链接</td><td><asp:TextBox ID="txtDefaultadLink" runat="server" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="修改" /> <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" /> <asp:Label ID="msg" runat="server" />
</form></body></html>
