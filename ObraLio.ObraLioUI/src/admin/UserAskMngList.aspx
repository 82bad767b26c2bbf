<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.UserAskMngList" %>
<html><head><title>可管理分类</title><script src="showchild.js"></script>
<script>function checkchild(id){var c=document.getElementById('classcheck_'+id).checked,r=document.getElementsByName(id);
for(var i=0;i<r.length;i++){var b=r[i].getElementsByTagName('input')[0];b.checked=c;checkchild(b.value);}}</script>
</head><body>
<form id="Form1" runat="server">
<a href="UserTypeMng.aspx">会员类型</a> 会员类型 <asp:Label ID="Label1" runat="server" /> 可管理的分类:
<div id="AskClass" runat="server"></div>
<asp:Button ID="Button1" runat="server" Text="保存" />
</form>
</body></html>
