<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.admin_loginout" %>
<html><body><form runat="server"></form></body></html>
