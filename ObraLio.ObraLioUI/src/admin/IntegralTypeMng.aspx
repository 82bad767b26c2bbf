<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.IntegralTypeMng" %>
<html><head><title>积分规则</title></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="RowID" HeaderText="编号" />
<asp:BoundColumn DataField="IntTypeName" HeaderText="名称" />
<asp:BoundColumn DataField="IntNum" HeaderText="积分" />
<asp:BoundColumn DataField="BaseRemark" HeaderText="说明" />
<asp:ButtonColumn Text="删除" CommandName="Delete" CausesValidation="false" />
<asp:ButtonColumn Text="修改" CommandName="Edit" CausesValidation="false" />
</Columns>
</asp:DataGrid>
名称 <asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" ValidationGroup="add" />
积分 <asp:TextBox ID="Textbox2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Textbox2" ErrorMessage="*" ValidationGroup="add" />
说明 <asp:TextBox ID="Textbox3" runat="server" /><input type="hidden" id="Hidden1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="添加" ValidationGroup="add" /> <asp:Button ID="Button2" runat="server" Text="保存" Visible="false" ValidationGroup="add" /> <asp:Button ID="Button3" runat="server" Text="取消" CausesValidation="false" />
</form>
</body></html>
