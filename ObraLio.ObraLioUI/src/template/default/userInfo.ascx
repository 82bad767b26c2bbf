<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.userInfo" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<h3>用户资料</h3>
<table>
<tr><td>用户名</td><td><asp:Label ID="txtUsername" runat="server" /> <asp:Image ID="txtPic" runat="server" /></td></tr>
<tr><td>昵称</td><td><asp:Label ID="txtNetName" runat="server" /></td></tr>
<tr><td>会员类型</td><td><asp:Label ID="txtType_ID" runat="server" /></td></tr>
<tr><td>积分</td><td><asp:Label ID="txtPoint" runat="server" /></td></tr>
<tr><td>头衔</td><td><asp:Label ID="txtTitle_Type" runat="server" /></td></tr>
<tr><td>主页</td><td><asp:Label ID="txtHomePage" runat="server" /></td></tr>
<tr><td>提问数</td><td><asp:Label ID="txtAskNum" runat="server" /> <asp:HyperLink ID="hlkLink" runat="server">他的提问</asp:HyperLink></td></tr>
<tr><td>回答数</td><td><asp:Label ID="txtAnswerNum" runat="server" /></td></tr>
<tr><td>最佳答案数</td><td><asp:Label ID="txtUsingNum" runat="server" /></td></tr>
<tr><td>签名</td><td><asp:Label ID="txtSign" runat="server" /></td></tr>
</table>
<table id="Table2" runat="server"><tr><td>
赠送积分 <asp:TextBox ID="TextBox1" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ValidationGroup="give" ErrorMessage="*" />
<asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox1" ValidationGroup="give" Type="Integer" MinimumValue="1" MaximumValue="1000000" ErrorMessage="积分应为正整数" />
<asp:Button ID="Button1" runat="server" Text="赠送" ValidationGroup="give" />
<asp:Label ID="msg" runat="server" />
</td></tr></table>
<h4>留言</h4>
<table id="Table3" runat="server"><tr><td>
用户名 <asp:TextBox ID="Textbox4" runat="server" /> 密码 <asp:TextBox ID="txtpassword" runat="server" TextMode="Password" />
</td></tr></table>
<table id="Table5" runat="server"><tr><td>
<asp:Label ID="Labtxtusername" runat="server" />
</td></tr></table>
标题 <asp:TextBox ID="TextBox2" runat="server" /><br />
内容 <asp:TextBox ID="TextBox3" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="Button2" runat="server" Text="留言" CausesValidation="false" />
<asp:Label ID="msg2" runat="server" />
<uc:bottom runat="server" />
