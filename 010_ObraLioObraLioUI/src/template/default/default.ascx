<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.WebForm1" %>
<html><body><form id="Form1" runat="server">HOME
<asp:Label ID="minedorCopyright" runat="server" />
</form></body></html>
