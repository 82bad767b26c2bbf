<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.ViewContent" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html><head><title>修改问题</title></head><body>
<form runat="server">
<div>标题 <asp:TextBox ID="txtAskTitle" runat="server" /></div>
<div>分类 <asp:TextBox ID="txtAskClass" runat="server" /><input type="hidden" id="vClass" runat="server" /> <a href="#" onclick="window.open('../common/treeframe.htm?txtAskClass&amp;vClass','','width=500,height=300');return false;">选择</a></div>
<div>提问者 <asp:HyperLink ID="txtUsername" runat="server" /> 时间 <asp:Label ID="txtAskTime" runat="server" /></div>
<div>状态 <asp:RadioButtonList ID="txtAskState" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0">待解决</asp:ListItem><asp:ListItem Value="1">已超时</asp:ListItem><asp:ListItem Value="2">投票中</asp:ListItem><asp:ListItem Value="3">已结束</asp:ListItem><asp:ListItem Value="4">已挂起</asp:ListItem>
</asp:RadioButtonList></div>
<div><asp:CheckBox ID="txtIsSiteTitle" runat="server" Text="全站推荐" /> <asp:CheckBox ID="txtIsTitle" runat="server" Text="分类推荐" /></div>
<div>删除 <asp:RadioButtonList ID="txtDelFlag" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem>
</asp:RadioButtonList> 删除时间 <asp:Label ID="txtDelTime" runat="server" /></div>
<div>最后更新 <asp:Label ID="txtLastUpdate" runat="server" /> 浏览 <asp:Label ID="txtViewCount" runat="server" /> 悬赏 <asp:Label ID="txtAskIntegral" runat="server" /></div>
<div>内容 <FTB:FreeTextBox ID="txtAskContent" runat="server" /></div>
<div>评语 <FTB:FreeTextBox ID="Comment" runat="server" /></div>
<asp:Button ID="Button1" runat="server" Text="保存" />
<asp:Button ID="Button2" runat="server" Text="重置" />
</form>
</body></html>
