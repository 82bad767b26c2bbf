<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="presentOrder" Src="presentOrder.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="兑换礼品" /></head>
<body><form runat="server"><uc:presentOrder runat="server" /></form></body>
</html>
