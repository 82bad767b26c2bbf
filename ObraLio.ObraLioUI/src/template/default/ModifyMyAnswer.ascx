<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.ModifyMyAnswer" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<h3>修改我的回答</h3>
<div>问题: <asp:Label ID="Label1" runat="server" /></div>
<div><asp:TextBox ID="txtAskAnswer" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></div>
<div>参考资料: <asp:TextBox ID="txtRef" runat="server" /></div>
<input type="hidden" id="Hidden1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="保存" />
<uc:bottom runat="server" />
