<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="Uschangepwd" Src="Uschangepwd.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="修改密码" /></head>
<body><form runat="server"><uc:Uschangepwd ID="_ctl0" runat="server" /></form></body>
</html>
