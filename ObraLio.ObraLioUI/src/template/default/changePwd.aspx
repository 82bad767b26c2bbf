<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="changePwd" Src="changePwd.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="设置新密码" /></head>
<body><form runat="server"><uc:changePwd ID="_ctl0" runat="server" /></form></body>
</html>
