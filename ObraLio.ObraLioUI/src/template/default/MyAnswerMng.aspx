<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="MyAnswerMng" Src="MyAnswerMng.ascx" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsSearchBar" Src="inc/UsSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserLogin" Src="inc/UsUserLogin.ascx" %>
<html><head><uc:Contentkey runat="server" title="我的回答" /></head>
<body><form runat="server">
<uc:head runat="server" />
<uc:UsSearchBar ID="UsSearchBar1" runat="server" />
<uc:UsUserLogin ID="UsUserLogin1" runat="server" />
<uc:MyAnswerMng ID="MyAnswerMng1" runat="server" />
</form></body></html>
