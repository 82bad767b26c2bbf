<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="presentView" Src="presentView.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="礼品详情" /></head>
<body><form runat="server"><uc:presentView runat="server" /></form></body>
</html>
