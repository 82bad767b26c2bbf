<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.SqlBackup" %>
<html><head><title>数据库备份</title></head><body>
<form runat="server">
<asp:Button ID="Button3" runat="server" Text="备份数据库" /><br />
备份文件 <asp:DropDownList ID="DropDownList1" runat="server" /> <asp:Button ID="Button4" runat="server" Text="还原" OnClientClick="return confirm('还原会丢掉备份以后的数据, 确定吗?');" /><br />
<asp:Label ID="msg" runat="server" />
</form></body></html>
