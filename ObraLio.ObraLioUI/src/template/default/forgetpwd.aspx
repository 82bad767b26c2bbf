<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="forgetpwd" Src="forgetpwd.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="忘记密码" /></head>
<body><form runat="server"><uc:forgetpwd ID="_ctl0" runat="server" /></form></body>
</html>
