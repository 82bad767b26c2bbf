<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="getAnswer" Src="getAnswer.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="密码提示问题" /></head>
<body><form runat="server"><uc:getAnswer ID="_ctl0" runat="server" /></form></body>
</html>
