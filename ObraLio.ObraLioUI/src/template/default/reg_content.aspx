<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserLogin" Src="~/inc/Ususerlogin.ascx" %>
<%@ Register TagPrefix="uc" TagName="reg_content" Src="reg_content.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="服务条款" /></head>
<body><form runat="server"><uc:UsUserLogin ID="UsUserLogin1" runat="server" /><uc:reg_content ID="_ctl0" runat="server" /></form></body>
</html>
