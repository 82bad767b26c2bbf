<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.UserMemberMng" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<%@ Register TagPrefix="fc" Namespace="FireControl" Assembly="FireControl" %>
<%@ Register TagPrefix="uc" TagName="headscript" Src="Controls/headscript.ascx" %>
<html><head><title>会员管理</title><uc:headscript runat="server" /></head><body>
<form id="Form1" runat="server">
<a href="admin_main.htm">后台首页</a><br />
用户名 <asp:TextBox ID="txtUser" runat="server" /> 类型 <asp:DropDownList ID="TypeList" runat="server" />
删除 <asp:DropDownList ID="drpIsDel" runat="server"><asp:ListItem Value="-10">全部</asp:ListItem><asp:ListItem Value="0">正常</asp:ListItem><asp:ListItem Value="1">锁定</asp:ListItem></asp:DropDownList>
审核 <asp:DropDownList ID="drpIsAudit" runat="server"><asp:ListItem Value="-10">全部</asp:ListItem><asp:ListItem Value="1">已审核</asp:ListItem><asp:ListItem Value="0">未审核</asp:ListItem></asp:DropDownList>
注册时间 <fc:DateTimePicker ID="btime" runat="server" AllowNull="true" /> 至 <fc:DateTimePicker ID="etime" runat="server" AllowNull="true" />
<asp:Button ID="Button3" runat="server" Text="搜索" /><br />
最后登录 <fc:DateTimePicker ID="DateTimePicker1" runat="server" AllowNull="true" /> 至 <fc:DateTimePicker ID="DateTimePicker2" runat="server" AllowNull="true" />
登录次数不少于 <asp:TextBox ID="Textbox5" runat="server" /> <asp:Button ID="Button1" runat="server" Text="按登录查找" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn><HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="RowID" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="Username" HeaderText="用户名" ReadOnly="true" />
<asp:TemplateColumn HeaderText="类型">
<ItemTemplate><%# TypeName(DataBinder.Eval(Container.DataItem, "Type_ID")) %></ItemTemplate>
<EditItemTemplate><asp:DropDownList ID="drpUserTypes" runat="server" DataSource="<%# gettypes() %>" DataTextField="TypeName" DataValueField="Type_ID" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "Type_ID") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="Point" HeaderText="积分" ReadOnly="true" />
<asp:BoundColumn DataField="IsAudit_Flag" HeaderText="审核" ReadOnly="true" />
<asp:BoundColumn DataField="Del_Flag" HeaderText="锁定" ReadOnly="true" />
<asp:BoundColumn DataField="LoginTimes" HeaderText="登录次数" ReadOnly="true" />
<asp:BoundColumn DataField="RegTime" HeaderText="注册时间" ReadOnly="true" />
<asp:EditCommandColumn EditText="改类型" UpdateText="保存" CancelText="取消" CausesValidation="false" />
<asp:HyperLinkColumn Text="资料" DataNavigateUrlField="RowID" DataNavigateUrlFormatString="MemberMng.aspx?RowID={0}" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="Pager" runat="server" />
<asp:Button ID="Button2" runat="server" Text="审核" /> <asp:Button ID="btndel" runat="server" Text="锁定" /> <asp:Button ID="btndelete" runat="server" Text="删除" /><br />
积分规则 <asp:DropDownList ID="DropDownList1" runat="server" DataTextField="IntTypeName" DataValueField="RowID" /> <asp:Button ID="Button5" runat="server" Text="载入" />
<asp:Button ID="Button4" runat="server" Text="按规则加分" /><br />
原因 <asp:TextBox ID="TextBox4" runat="server" /> 积分 <asp:TextBox ID="TextBox6" runat="server" /> <asp:Button ID="Button6" runat="server" Text="手动加分" />
</form>
</body></html>
