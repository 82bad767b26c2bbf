<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="topUser" Src="topUser.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="用户排行" /></head>
<body><uc:topUser runat="server" /></body>
</html>
