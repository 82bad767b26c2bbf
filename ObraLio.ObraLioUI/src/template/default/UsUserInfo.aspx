<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserInfo" Src="UsUserInfo.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="个人资料" /></head>
<body><form runat="server"><uc:UsUserInfo ID="_ctl0" runat="server" /></form></body>
</html>
