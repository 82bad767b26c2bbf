<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.inc.UsAnswer" %>
<table id="Table2" runat="server"><tr><td>用户名 <asp:TextBox ID="txtusername" runat="server" /> 密码 <asp:TextBox ID="txtpassword" runat="server" TextMode="Password" /></td></tr></table>
<table id="Table1" runat="server"><tr><td>回答者: <asp:Label ID="Labtxtusername" runat="server" /></td></tr></table>
<div><asp:TextBox ID="txtAskAnswer" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></div>
<div>参考资料: <asp:TextBox ID="txtRef" runat="server" /></div>
<input type="hidden" id="Hidden1" runat="server" value="0" />
<asp:Button ID="Button1" runat="server" Text="提交回答" CausesValidation="false" />
