<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="NewAskContent" Src="NewAskContent.ascx" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserLogin" Src="inc/UsUserLogin.ascx" %>
<html><head><uc:Contentkey runat="server" title="我要提问" /></head>
<body><form runat="server">
<uc:head runat="server" />
<uc:UsUserLogin ID="UsUserLogin1" runat="server" />
<uc:NewAskContent ID="NewAskContent1" runat="server" />
</form></body></html>
