<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="reg_input" Src="reg_input.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="用户注册" /></head>
<body><form runat="server"><uc:reg_input ID="_ctl0" runat="server" /></form></body>
</html>
