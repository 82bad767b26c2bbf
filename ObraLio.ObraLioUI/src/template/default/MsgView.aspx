<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="MsgView" Src="MsgView.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="查看消息" /></head>
<body><uc:MsgView runat="server" /></body>
</html>
