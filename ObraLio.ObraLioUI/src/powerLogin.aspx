<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.powerLogin" %>
<html><body><form runat="server"><asp:Label ID="Label1" runat="server" /></form></body></html>
