<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.ReplayDetail" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/common/head.ascx" %>
<html><head><title>回答详情</title></head><body>
<form id="Form1" runat="server">
<uc:head ID="Head1" runat="server" />
回答人 <asp:HyperLink ID="txtUsername" runat="server" /> 时间 <asp:Label ID="txtAskTime" runat="server" /> 票数 <asp:Label ID="txtVoteCount" runat="server" /><br />
标题 <asp:TextBox ID="txtAskTitle" runat="server" /><br />
内容 <FTB:FreeTextBox ID="txtAskContent" runat="server" /><br />
参考 <asp:TextBox ID="txtRef" runat="server" /><br />
删除 <asp:RadioButtonList ID="txtDelFlag" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList>
删除时间 <asp:Label ID="txtDelTime" runat="server" /><br />
参与投票 <asp:RadioButtonList ID="txtAskState" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList><br />
<asp:Button ID="Button1" runat="server" Text="修改" /> <asp:Button ID="Button2" runat="server" Text="刷新" />
</form>
</body></html>
