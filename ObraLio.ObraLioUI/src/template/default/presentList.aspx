<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="presentList" Src="presentList.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="礼品列表" /></head>
<body><form runat="server"><uc:presentList runat="server" /></form></body>
</html>
