<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.viewReplay" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<%@ Register TagPrefix="fc" Namespace="FireControl" Assembly="FireControl" %>
<%@ Register TagPrefix="uc" TagName="headscript" Src="Controls/headscript.ascx" %>
<%@ Register TagPrefix="uc" TagName="head" Src="~/common/head.ascx" %>
<html><head><title>回答管理</title><uc:headscript runat="server" /></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a> <uc:head ID="Head1" runat="server" />
回答人 <asp:TextBox ID="txtUserName" runat="server" /> 标题 <asp:TextBox ID="txtTitle" runat="server" />
删除 <asp:DropDownList ID="drpIsDel" runat="server"><asp:ListItem Value="255">全部</asp:ListItem><asp:ListItem Value="0">正常</asp:ListItem><asp:ListItem Value="1">已删除</asp:ListItem></asp:DropDownList>
回答时间 <fc:DateTimePicker ID="btime" runat="server" AllowNull="true" /> 至 <fc:DateTimePicker ID="etime" runat="server" AllowNull="true" />
<asp:Button ID="Button8" runat="server" Text="搜索" /><br />
回答编号 <asp:TextBox ID="txtID" runat="server" /><asp:Button ID="Button1" runat="server" Text="按回答编号查找" />
问题编号 <asp:TextBox ID="txtObraLioID" runat="server" /><asp:Button ID="Button3" runat="server" Text="按问题编号查找" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn><HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="RowID" HeaderText="编号" />
<asp:TemplateColumn HeaderText="回答"><ItemTemplate><a href="ReplayDetail.aspx?rowid=<%# DataBinder.Eval(Container.DataItem, "RowID") %>" target="_blank" rel="opener"><%# DataBinder.Eval(Container.DataItem, "AnswerTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AnswerUser" HeaderText="会员编号" />
<asp:BoundColumn DataField="ObraLioID" HeaderText="问题编号" />
<asp:BoundColumn DataField="Username" HeaderText="回答人" />
<asp:BoundColumn DataField="AskTitle" HeaderText="问题" />
<asp:BoundColumn DataField="DelFlag" HeaderText="删除" />
<asp:BoundColumn DataField="AnserDate" HeaderText="回答时间" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="Pager" runat="server" />
<asp:Button ID="btndel" runat="server" Text="删除" /> <asp:Button ID="btndelete" runat="server" Text="彻底删除" /><br />
积分规则 <asp:DropDownList ID="Dropdownlist2" runat="server" DataTextField="IntTypeName" DataValueField="RowID" /> <asp:Button ID="Button6" runat="server" Text="载入" />
<asp:Button ID="Button5" runat="server" Text="按规则给回答人加分" /><br />
原因 <asp:TextBox ID="Textbox5" runat="server" /> 积分 <asp:TextBox ID="TextBox6" runat="server" /> <asp:Button ID="Button7" runat="server" Text="手动给回答人加分" />
</form>
</body></html>
