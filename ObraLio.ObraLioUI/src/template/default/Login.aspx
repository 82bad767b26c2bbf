<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="Login" Src="Login.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="我的积分" /></head>
<body><form runat="server"><uc:Login ID="_ctl0" runat="server" /></form></body>
</html>
