<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.UsUserInfo" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<script type="text/javascript">
var smallThems = {};
<%= getThemeScript() %>
function selectchange(p) {
  var c = document.getElementById('<%= txtAreaCity.ClientID %>'), a = smallThems[p] || [];
  c.options.length = 0;
  for (var i = 0; i < a.length; i++) c.options[i] = new Option(a[i][0], a[i][1]);
}
function prvimg() {
  var h = document.getElementById('<%= txtHeadPic_Type.ClientID %>');
  document.getElementById('<%= imgpreview.ClientID %>').src = '<%= ResolveUrl("~/headpic/") %>' + h.options[h.selectedIndex].text;
}
function checkform() { return typeof(Page_ClientValidate) != 'function' || Page_ClientValidate(); }
</script>
<h3>个人资料</h3>
<table>
<tr><td>用户名</td><td><asp:Label ID="txtUsername" runat="server" /></td></tr>
<tr><td>性别</td><td><asp:RadioButtonList ID="txtSex" runat="server" DataTextField="ModelComment" DataValueField="RowID" RepeatLayout="Flow" RepeatDirection="Horizontal" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtSex" ErrorMessage="*" /></td></tr>
<tr><td>头像</td><td><asp:DropDownList ID="txtHeadPic_Type" runat="server" DataTextField="ModelComment" DataValueField="RowID" />
<asp:Image ID="imgpreview" runat="server" /></td></tr>
<tr><td>电子邮箱</td><td><asp:TextBox ID="txtEmailBack" runat="server" />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator8" runat="server" ControlToValidate="txtEmailBack" ErrorMessage="*" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmailBack" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="邮箱格式错误" /></td></tr>
<tr><td>昵称</td><td><asp:TextBox ID="txtNetName" runat="server" />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator6" runat="server" ControlToValidate="txtNetName" ErrorMessage="*" /></td></tr>
<tr><td>头衔</td><td><asp:DropDownList ID="txtTitle_Type" runat="server" DataTextField="UserTitleName" DataValueField="UserTitleID" /></td></tr>
<tr><td>真实姓名</td><td><asp:TextBox ID="txtRealName" runat="server" /></td></tr>
<tr><td>生日</td><td><asp:TextBox ID="txtBirthday" runat="server" /></td></tr>
<tr><td>学历</td><td><asp:DropDownList ID="txtDegree_Type" runat="server" DataTextField="ModelComment" DataValueField="RowID" /></td></tr>
<tr><td>收入</td><td><asp:DropDownList ID="txtEarning_Type" runat="server" DataTextField="ModelComment" DataValueField="RowID" /></td></tr>
<tr><td>生肖</td><td><asp:DropDownList ID="txtAnimal_Type" runat="server" DataTextField="ModelComment" DataValueField="RowID" /></td></tr>
<tr><td>血型</td><td><asp:DropDownList ID="txtBlood_Type" runat="server" DataTextField="ModelComment" DataValueField="RowID" /></td></tr>
<tr><td>星座</td><td><asp:DropDownList ID="txtStar_Type" runat="server" DataTextField="ModelComment" DataValueField="RowID" /></td></tr>
<tr><td>职业</td><td><asp:TextBox ID="txtJob" runat="server" /></td></tr>
<tr><td>公司</td><td><asp:TextBox ID="txtCompany" runat="server" /></td></tr>
<tr><td>学校</td><td><asp:TextBox ID="txtSchool" runat="server" /></td></tr>
<tr><td>省份</td><td><asp:DropDownList ID="txtAreaProvince" runat="server" DataTextField="ProvinceChineseName" DataValueField="ProvinceChineseName" />
城市 <asp:DropDownList ID="txtAreaCity" runat="server" DataTextField="CityChineseName" DataValueField="CityChineseName" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="txtAreaAddress" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:TextBox ID="txtAreaPosttlCode" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="txtPhoneCode" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="txtPhoneMobile" runat="server" /></td></tr>
<tr><td>QQ</td><td><asp:TextBox ID="txtQQ" runat="server" /></td></tr>
<tr><td>MSN</td><td><asp:TextBox ID="txtMSN" runat="server" /></td></tr>
<tr><td>主页</td><td><asp:TextBox ID="txtHomePage" runat="server" /></td></tr>
<tr><td>签名</td><td><FTB:FreeTextBox ID="txtRemark" runat="server" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="修改" />
<asp:Button ID="Button2" runat="server" Text="重填" CausesValidation="false" />
<uc:bottom runat="server" />
