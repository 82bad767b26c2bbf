<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.AddClass" %>
<html><head><title>添加分类</title>
<script>function setClass(id, text){document.getElementById('Hidden1').value=id;document.getElementById('ParID').value=text;}</script>
</head><body>
<form id="Form1" runat="server">
分类名称 <asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" /><br />
上级分类 <asp:TextBox ID="ParID" runat="server" ReadOnly="true" Text="根分类" /><input type="hidden" id="Hidden1" runat="server" value="0" />
<input type="button" value="选择" onclick="window.open('ClassTree.aspx')" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ParID" ErrorMessage="*" /><br />
<asp:CheckBox ID="txtIsHot" runat="server" Text="热点" /> <asp:CheckBox ID="txtIsgroom" runat="server" Text="推荐" /><br />
关键字 <asp:TextBox ID="txtMeta" runat="server" /><br />
<asp:Button ID="Button2" runat="server" Text="添加" /> <asp:Button ID="Button3" runat="server" Text="返回" CausesValidation="false" />
</form>
</body></html>
