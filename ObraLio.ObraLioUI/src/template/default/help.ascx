<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.help" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<form id="Form1" runat="server">
<uc:head runat="server" />
<h3>帮助</h3>
<asp:Label ID="lbhelp" runat="server" />
<uc:bottom runat="server" />
</form>
