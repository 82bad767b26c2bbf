<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ScriptPre" Src="ScriptPre.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<html><body><form runat="server">
<uc:ScriptPre ID="ScriptPre1" runat="server" />
<uc:bottom runat="server" />
</form></body></html>
