<%@ Page Language="C#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="catalog" Src="catalog.ascx" %>
<html><body><uc:catalog runat="server" /></body></html>
