<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.addAskMore" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<html><head><uc:Contentkey runat="server" title="补充问题" /></head>
<body><form id="Form1" runat="server">
<h3>补充问题</h3>
<div><asp:Label ID="Label1" runat="server" /></div>
<div>补充说明:<br /><asp:TextBox ID="txtAskAnswer" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></div>
<input type="hidden" id="Hidden1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="提交" />
<uc:bottom runat="server" />
</form></body></html>
