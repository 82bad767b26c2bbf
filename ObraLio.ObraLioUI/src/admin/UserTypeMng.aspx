<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.UserTypeMng" %>
<html><head><title>会员类型</title></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a>
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="Type_ID" HeaderText="编号" />
<asp:BoundColumn DataField="TypeName" HeaderText="类型名称" />
<asp:ButtonColumn Text="删除" CommandName="Delete" CausesValidation="false" />
<asp:HyperLinkColumn Text="修改权限" DataNavigateUrlField="Type_ID" DataNavigateUrlFormatString="UserTypeModify.aspx?typeid={0}" />
<asp:HyperLinkColumn Text="可管理分类" DataNavigateUrlField="Type_ID" DataNavigateUrlFormatString="UserAskMngList.aspx?utype={0}" />
</Columns>
</asp:DataGrid>
新类型 <asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" ValidationGroup="add" /><input type="hidden" id="Hidden1" runat="server" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn><HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ModuleID" HeaderText="编号" />
<asp:BoundColumn DataField="ModuleName" HeaderText="权限" />
</Columns>
</asp:DataGrid>
<asp:Button ID="Button1" runat="server" Text="添加类型" ValidationGroup="add" />
</form>
</body></html>
