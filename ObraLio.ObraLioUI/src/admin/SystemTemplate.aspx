<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.SystemTemplate" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html><head><title>模板管理</title></head><body>
<form runat="server">
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="TemplateName" HeaderText="模板目录" />
<asp:BoundColumn DataField="TemplateViewName" HeaderText="模板名称" />
<asp:BoundColumn DataField="TemplateDescription" HeaderText="说明" />
<asp:TemplateColumn HeaderText="使用中"><ItemTemplate><%# getState(DataBinder.Eval(Container.DataItem, "InUse")) %></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn CommandName="Select" Text="修改" ButtonType="PushButton" />
<asp:ButtonColumn CommandName="Use" Text="使用" ButtonType="PushButton" />
<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="1000" />
<p>模板目录 template/<asp:TextBox ID="txtTname" runat="server" /> 模板名称 <asp:TextBox ID="txtVname" runat="server" /><br />
说明 <asp:TextBox ID="txtDesc" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="Button1" runat="server" Text="添加/修改" /> <asp:Label ID="msg" runat="server" /></p>
</form></body></html>
