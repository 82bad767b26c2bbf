<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ModifyMyAnswer" Src="ModifyMyAnswer.ascx" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<html><head><uc:Contentkey runat="server" title="修改我的回答" /></head>
<body><form runat="server">
<uc:ModifyMyAnswer ID="ModifyMyAnswer1" runat="server" />
</form></body></html>
