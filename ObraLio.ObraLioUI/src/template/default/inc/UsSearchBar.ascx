<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.inc.UsSearchBar" %>
<asp:TextBox ID="TextBox1" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="搜索" CausesValidation="false" />
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="我要提问" CausesValidation="false" />
<a href="<%= ResolveUrl("~/advSearch.aspx") %>">高级搜索</a>
