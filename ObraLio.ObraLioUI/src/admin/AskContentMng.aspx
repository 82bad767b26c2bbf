<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.AskContentMng" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<%@ Register TagPrefix="fc" Namespace="FireControl" Assembly="FireControl" %>
<%@ Register TagPrefix="uc" TagName="headscript" Src="Controls/headscript.ascx" %>
<html><head><title>问题管理</title><uc:headscript runat="server" /></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a><br />
标题 <asp:TextBox ID="txtTitle" runat="server" /> 提问人 <asp:TextBox ID="txtUser" runat="server" />
状态 <asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="">全部</asp:ListItem><asp:ListItem Value="0">普通提问</asp:ListItem><asp:ListItem Value="1">过期提问</asp:ListItem><asp:ListItem Value="2">投票提问</asp:ListItem><asp:ListItem Value="3">已结束提问</asp:ListItem><asp:ListItem Value="4">用户挂起</asp:ListItem></asp:DropDownList>
推荐 <asp:DropDownList ID="drpIsTitle" runat="server"><asp:ListItem Value="255">全部</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:DropDownList>
首页推荐 <asp:DropDownList ID="drpSiteTitle" runat="server"><asp:ListItem Value="255">全部</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:DropDownList>
删除 <asp:DropDownList ID="drpIsDel" runat="server"><asp:ListItem Value="255">全部</asp:ListItem><asp:ListItem Value="0">正常</asp:ListItem><asp:ListItem Value="1">已删除</asp:ListItem></asp:DropDownList>
<br />提问时间 <fc:DateTimePicker ID="btime" runat="server" AllowNull="true" /> 至 <fc:DateTimePicker ID="etime" runat="server" AllowNull="true" />
<asp:Button ID="Button2" runat="server" Text="搜索" />
编号 <asp:TextBox ID="txtID" runat="server" /><asp:Button ID="Button1" runat="server" Text="按编号查找" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowSorting="true">
<Columns>
<asp:TemplateColumn><HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="RowID" HeaderText="编号" SortExpression="RowID" />
<asp:BoundColumn DataField="UserName" HeaderText="会员编号" />
<asp:TemplateColumn HeaderText="标题" SortExpression="AskTitle"><ItemTemplate><a href="../UsviewContent.aspx?rowID=<%# DataBinder.Eval(Container.DataItem, "RowID") %>" target="_blank"><%# DataBinder.Eval(Container.DataItem, "AskTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Use_Username" HeaderText="提问人" SortExpression="Use_Username" />
<asp:TemplateColumn HeaderText="分类"><ItemTemplate><%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="状态" SortExpression="AskState"><ItemTemplate><%# getState(DataBinder.Eval(Container.DataItem, "AskState")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="推荐"><ItemTemplate><%# chkTitle(DataBinder.Eval(Container.DataItem, "IsTitle").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="首页推荐"><ItemTemplate><%# chkTitle(DataBinder.Eval(Container.DataItem, "IsSiteTitle").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><%# chkTitle(DataBinder.Eval(Container.DataItem, "DelFlag").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AskTime" HeaderText="提问时间" SortExpression="AskTime" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="Pager" runat="server" />
<asp:Button ID="btntitle" runat="server" Text="推荐" /> <asp:Button ID="btnsitetitle" runat="server" Text="首页推荐" />
<asp:Button ID="btndel" runat="server" Text="删除" /> <asp:Button ID="btndelete" runat="server" Text="彻底删除" /><br />
积分规则 <asp:DropDownList ID="Dropdownlist2" runat="server" DataTextField="IntTypeName" DataValueField="RowID" /> <asp:Button ID="Button5" runat="server" Text="载入" />
<asp:Button ID="Button4" runat="server" Text="按规则给提问人加分" /><br />
原因 <asp:TextBox ID="Textbox5" runat="server" /> 积分 <asp:TextBox ID="TextBox6" runat="server" /> <asp:Button ID="Button6" runat="server" Text="手动给提问人加分" />
</form>
</body></html>
