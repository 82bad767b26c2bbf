<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.userAskList" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<table id="Table4" runat="server"><tr>
<td><asp:HyperLink ID="HylnkAll" runat="server">全部提问</asp:HyperLink></td>
<td><asp:HyperLink ID="HylnkIsover" runat="server">已解决</asp:HyperLink></td>
<td><asp:HyperLink ID="Hylnkvote" runat="server">投票中</asp:HyperLink></td>
<td><asp:HyperLink ID="Hylnksalving" runat="server">待解决</asp:HyperLink></td>
</tr></table>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="分类"><ItemTemplate><a href="<%# ResolveUrl(buildURL(DataBinder.Eval(Container.DataItem, "AskClass"))) %>"><%# getClassName(DataBinder.Eval(Container.DataItem, "AskClass")) %></a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href="<%# ResolveUrl(buildContentURL(DataBinder.Eval(Container.DataItem, "RowID"))) %>"><%# DataBinder.Eval(Container.DataItem, "AskTitle") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AskIntegral" HeaderText="悬赏" />
<asp:TemplateColumn HeaderText="回答数"><ItemTemplate><%# getReplyCount(DataBinder.Eval(Container.DataItem, "RowID")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# getTimeIn(DataBinder.Eval(Container.DataItem, "LastUpdate"), DataBinder.Eval(Container.DataItem, "AskState")) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AskTime" HeaderText="提问时间" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="20" />
<uc:bottom runat="server" />
