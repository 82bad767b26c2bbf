<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.ApplyAnswer" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html><head><uc:Contentkey runat="server" title="采纳为最佳答案" /></head>
<body><form id="Form1" runat="server">
<h3>采纳这个回答为最佳答案</h3>
<div><asp:Label ID="Label1" runat="server" /></div>
<div>您的评价:<br /><FTB:FreeTextBox ID="txtAskAnswer" runat="server" Rows="6" Columns="60" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtAskAnswer" ErrorMessage="请输入评价" /></div>
<input type="hidden" id="Hidden1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="采纳" />
<uc:bottom runat="server" />
</form></body></html>
