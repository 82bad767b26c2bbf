<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="topAsk" Src="topAsk.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="问题排行" /></head>
<body><uc:topAsk runat="server" /></body>
</html>
