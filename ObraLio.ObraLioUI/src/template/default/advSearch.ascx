<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.advSearch" %>
<%@ Register TagPrefix="uc" TagName="Contentkey" Src="~/inc/UserControl1.ascx" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/inc/UserControl4.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsUserLogin" Src="inc/UsUserLogin.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html><head><uc:Contentkey runat="server" title="高级搜索" />
<script>
// the code names the category fields the ASP.NET 1.x way ("_ctl0_txtAskClass"): here they are this control's
function OpenPage(url,t,v){window.open(url+'?'+t.replace('_ctl0_','<%= ClientID %>_')+'&'+v.replace('_ctl0_','<%= ClientID %>_'),'','width=500,height=300');}
</script></head>
<body><form id="Form1" runat="server">
<uc:head runat="server" />
<uc:UsUserLogin ID="UsUserLogin1" runat="server" />
<h3>高级搜索</h3>
<div>关键字: <asp:TextBox ID="searchkey" runat="server" />
<asp:DropDownList ID="drptype" runat="server"><asp:ListItem>按提问</asp:ListItem><asp:ListItem>按回答</asp:ListItem><asp:ListItem>按用户</asp:ListItem></asp:DropDownList></div>
<div>状态: <asp:DropDownList ID="drpstate" runat="server">
<asp:ListItem Value="0,1,2,3,4">全部</asp:ListItem><asp:ListItem Value="0">待解决</asp:ListItem><asp:ListItem Value="2">投票中</asp:ListItem>
<asp:ListItem Value="3">已解决</asp:ListItem><asp:ListItem Value="1">已过期</asp:ListItem><asp:ListItem Value="4">已挂起</asp:ListItem>
</asp:DropDownList></div>
<div><asp:CheckBox ID="CheckBox1" runat="server" Text="提问时间" /> 从 <input type="text" name="btime" value="<%= Server.HtmlEncode(Request["btime"]) %>" /> 到 <input type="text" name="etime" value="<%= Server.HtmlEncode(Request["etime"]) %>" /> (yyyy-mm-dd)</div>
<div><asp:CheckBox ID="chkClass" runat="server" Text="分类" /> <asp:TextBox ID="txtAskClass" runat="server" /><input type="hidden" id="vClass" runat="server" /></div>
<div>排序: <asp:DropDownList ID="drporder" runat="server">
<asp:ListItem Value="ObraLioContent.AskTime">提问时间</asp:ListItem><asp:ListItem Value="ObraLioContent.AskIntegral">悬赏分</asp:ListItem><asp:ListItem Value="ObraLioContent.ViewCount">浏览次数</asp:ListItem>
</asp:DropDownList></div>
<asp:Button ID="Button1" runat="server" Text="搜索" CausesValidation="false" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" PagerStyle-Visible="false">
<Columns>
<asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href="UsviewContent.aspx?rowID=<%# DataBinder.Eval(Container.DataItem, "RowID") %>"><%# subTitle(DataBinder.Eval(Container.DataItem, "AskTitle")) %></a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="分类"><ItemTemplate><%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AnswerCount" HeaderText="回答数" />
<asp:BoundColumn DataField="AskIntegral" HeaderText="悬赏" />
<asp:BoundColumn DataField="AskTime" HeaderText="提问时间" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="10" />
<uc:bottom runat="server" />
</form></body></html>
