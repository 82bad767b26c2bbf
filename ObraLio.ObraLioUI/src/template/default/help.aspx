<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="help" Src="help.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="帮助" /></head>
<body><uc:help runat="server" /></body>
</html>
