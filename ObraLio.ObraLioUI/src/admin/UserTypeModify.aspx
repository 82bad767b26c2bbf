<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.UserTypeModify" %>
<html><head><title>修改会员类型</title></head><body>
<form id="Form1" runat="server">
类型名称 <asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" /><input type="hidden" id="Hidden1" runat="server" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn><HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ModuleID" HeaderText="编号" />
<asp:BoundColumn DataField="ModuleName" HeaderText="权限" />
</Columns>
</asp:DataGrid>
<asp:Button ID="Button1" runat="server" Text="保存" /> <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" />
</form>
</body></html>
