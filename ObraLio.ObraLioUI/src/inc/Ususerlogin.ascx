<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.inc.UsUserLogin" %>
<table id="Table2" runat="server"><tr><td>
用户名 <asp:TextBox ID="txtusername" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtusername" ValidationGroup="login" ErrorMessage="*" />
密码 <asp:TextBox ID="txtpassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtpassword" ValidationGroup="login" ErrorMessage="*" />
<asp:Button ID="Button1" runat="server" Text="登录" ValidationGroup="login" />
<asp:Button ID="Button2" runat="server" Text="注册" CausesValidation="false" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/forgetpwd.aspx">忘记密码</asp:HyperLink>
<asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/help.aspx">帮助</asp:HyperLink>
<asp:HyperLink ID="HyperLink3" runat="server" NavigateUrl="~/reg_content.aspx">新用户注册</asp:HyperLink>
</td></tr></table>
<table id="Table3" runat="server"><tr><td>
<asp:Label ID="UserName" runat="server" /> 积分 <asp:Label ID="UserPoint" runat="server" /> 头衔 <asp:Label ID="UserTitle" runat="server" />
<asp:HyperLink ID="NewMsg" runat="server" NavigateUrl="~/UserMsg.aspx">消息</asp:HyperLink>
<asp:HyperLink ID="HyperLink4" runat="server" NavigateUrl="~/myaskmng.aspx">我的提问</asp:HyperLink>
<asp:HyperLink ID="HyperLink5" runat="server" NavigateUrl="~/MyAnswerMng.aspx">我的回答</asp:HyperLink>
<asp:HyperLink ID="Hyperlink6" runat="server" NavigateUrl="~/UsUserInfo.aspx">个人资料</asp:HyperLink>
<asp:HyperLink ID="Hyperlink8" runat="server" NavigateUrl="~/UsChangepwd.aspx">修改密码</asp:HyperLink>
<asp:HyperLink ID="Hyperlink9" runat="server" NavigateUrl="~/UserFav.aspx">收藏夹</asp:HyperLink>
<asp:HyperLink ID="Hyperlink10" runat="server" NavigateUrl="~/Login.aspx">我的积分</asp:HyperLink>
<asp:HyperLink ID="Hyperlink7" runat="server" NavigateUrl="~/admin/adminLogin.aspx">管理</asp:HyperLink>
<asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="false">退出</asp:LinkButton>
</td></tr></table>
