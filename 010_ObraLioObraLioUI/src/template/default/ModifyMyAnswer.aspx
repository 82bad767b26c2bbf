<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ModifyMyAnswer" Src="ModifyMyAnswer.ascx" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<html><head><base href="<%= ResolveUrl("~/") %>" /><uc:Contentkey runat="server" title="修改我的回答" /></head>
<body><form runat="server">
<uc:ModifyMyAnswer ID="ModifyMyAnswer1" runat="server" />
<uc:bottom runat="server" />
</form></body></html>
