<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.Login" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<table id="Table3" runat="server"><tr><td>
用户 <asp:Label ID="UserName" runat="server" /> 积分 <asp:Label ID="UserPoint" runat="server" /> 头衔 <asp:Label ID="UserTitle" runat="server" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="OccurDate" HeaderText="时间" />
<asp:BoundColumn DataField="Integral" HeaderText="积分" />
<asp:BoundColumn DataField="OccurResion" HeaderText="原因" />
<asp:BoundColumn DataField="AskTitle" HeaderText="问题" />
</Columns>
</asp:DataGrid>
</td></tr></table>
<uc:bottom runat="server" />
