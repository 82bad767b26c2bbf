<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserFav" Src="UserFav.ascx" %>
<html>
<head><uc:Contentkey runat="server" title="收藏夹" /></head>
<body><uc:UserFav runat="server" /></body>
</html>
