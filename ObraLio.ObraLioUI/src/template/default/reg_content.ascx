<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.reg_content" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<h3>服务条款</h3>
<div><%= ObraLio.BusFacade.SystemConfigFac.GetSystemConfig().SysHelp %></div>
<asp:Button ID="Yes" runat="server" Text="同意" CausesValidation="false" />
<asp:Button ID="No" runat="server" Text="不同意" CausesValidation="false" />
<uc:bottom runat="server" />
