<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="OrderSuccess" Src="OrderSuccess.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="兑换成功" /></head>
<body><form runat="server"><uc:OrderSuccess runat="server" /></form></body>
</html>
