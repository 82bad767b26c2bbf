<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.inc.bottom" %>
<div><asp:Label ID="Copright" runat="server" /> <asp:Label ID="minedorCopyright" runat="server" /></div>
