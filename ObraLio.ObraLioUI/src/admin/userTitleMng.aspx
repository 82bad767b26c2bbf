<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.userTitleMng" %>
<html><head><title>头衔管理</title></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a><br />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="UserTitleID" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="UserTitleName" HeaderText="头衔类别" />
<asp:EditCommandColumn EditText="修改" UpdateText="保存" CancelText="取消" CausesValidation="false" />
<asp:ButtonColumn Text="删除" CommandName="Delete" CausesValidation="false" />
<asp:ButtonColumn Text="头衔" CommandName="Select" CausesValidation="false" />
</Columns>
</asp:DataGrid>
新类别 <asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="添加类别" CausesValidation="false" /> <asp:Label ID="msg2" runat="server" /><br />
类别 <asp:Label ID="Label1" runat="server" /><input type="hidden" id="Hidden1" runat="server" />
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="RowID" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="DownLeavl" HeaderText="积分下限" ReadOnly="true" />
<asp:BoundColumn DataField="UpLeavl" HeaderText="积分上限" ReadOnly="true" />
<asp:BoundColumn DataField="TitleName" HeaderText="头衔" />
<asp:EditCommandColumn EditText="修改" UpdateText="保存" CancelText="取消" CausesValidation="false" />
<asp:ButtonColumn Text="删除" CommandName="Delete" CausesValidation="false" />
</Columns>
</asp:DataGrid>
积分 <asp:TextBox ID="TextBox2" runat="server" ReadOnly="true" /> 至 <asp:TextBox ID="TextBox3" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox3" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="必须为数字" ValidationGroup="add" />
头衔 <asp:TextBox ID="TextBox4" runat="server" /> <asp:Button ID="Button2" runat="server" Text="添加头衔" ValidationGroup="add" /> <asp:Label ID="msg" runat="server" />
</form>
</body></html>
