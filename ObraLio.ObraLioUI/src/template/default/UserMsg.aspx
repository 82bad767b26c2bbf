<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserMsg" Src="UserMsg.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="我的消息" /></head>
<body><uc:UserMsg runat="server" /></body>
</html>
