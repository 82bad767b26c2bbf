<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.AskClassMng" %>
<html><head><title>分类管理</title><script src="showchild.js"></script></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a> | <a href="AddClass.aspx">添加根分类</a> |
<asp:DropDownList ID="drpRootClassList" runat="server" AutoPostBack="true" />
<div id="AskClass" runat="server"></div>
</form>
</body></html>
