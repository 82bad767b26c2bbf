<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="expert" Src="expert.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="专家" /></head>
<body><form runat="server"><uc:expert runat="server" /></form></body>
</html>
