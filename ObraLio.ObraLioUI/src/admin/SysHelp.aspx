<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.SysHelp" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html><head><title>使用帮助</title></head><body>
<form runat="server">
<FTB:FreeTextBox ID="Summary" runat="server" Rows="20" Columns="80" /><br />
<asp:Button ID="Button1" runat="server" Text="保存" /> <asp:Button ID="Button2" runat="server" Text="重置" />
</form></body></html>
