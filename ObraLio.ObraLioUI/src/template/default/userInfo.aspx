<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="userInfo" Src="userInfo.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="用户资料" /></head>
<body><form runat="server"><uc:userInfo ID="_ctl0" runat="server" /></form></body>
</html>
