<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ScriptPre" Src="ScriptPre.ascx" %>
<html><body><form runat="server">
<uc:ScriptPre ID="ScriptPre1" runat="server" />
</form></body></html>
