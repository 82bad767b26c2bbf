<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.AskContentUCMng" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<%@ Register TagPrefix="uc" TagName="headscript" Src="Controls/headscript.ascx" %>
<html><head><title>待审核问题</title><uc:headscript runat="server" /></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a> <asp:Label ID="mng" runat="server" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn><HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="RowID" HeaderText="编号" />
<asp:BoundColumn DataField="AskTitle" HeaderText="标题" />
<asp:BoundColumn DataField="Use_Username" HeaderText="提问人" />
<asp:TemplateColumn HeaderText="分类"><ItemTemplate><%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AskContent" HeaderText="内容" />
<asp:BoundColumn DataField="AskTime" HeaderText="提问时间" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="Pager" runat="server" />
<asp:Button ID="Button7" runat="server" Text="审核通过" /> <asp:Button ID="btndelete" runat="server" Text="删除" />
</form>
</body></html>
