<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.MsgView" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<form id="Form1" runat="server">
<uc:head runat="server" />
<h3><asp:Label ID="txtTitle" runat="server" /></h3>
<div>发信人 <asp:Label ID="txtFrom" runat="server" /> <asp:HyperLink ID="HyperLink1" runat="server">查看资料</asp:HyperLink></div>
<div>时间 <asp:Label ID="txtInputTime" runat="server" /></div>
<div><asp:Label ID="txtcontent" runat="server" /></div>
<a href="<%= ResolveUrl("~/UserMsg.aspx") %>">返回消息列表</a>
<uc:bottom runat="server" />
</form>
