<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.MemberMng" %>
<html><head><title>会员资料</title></head><body>
<form id="Form1" runat="server">
用户名 <asp:Label ID="txtUsername" runat="server" /><br />
会员类型 <asp:Label ID="txtType_ID" runat="server" /><br />
密码 <asp:Label ID="txtPowerPwd" runat="server" /><br />
邮箱 <asp:Label ID="txtEmailBack" runat="server" /><br />
推荐人 <asp:Label ID="txtNominate" runat="server" /><br />
登录次数 <asp:Label ID="txtLoginTimes" runat="server" /><br />
最后登录IP <asp:Label ID="txtLoginLastIP" runat="server" /><br />
最后登录时间 <asp:Label ID="txtLoginLastTime" runat="server" /><br />
改密时间 <asp:Label ID="txtModifyPwdTime" runat="server" /><br />
已审核 <asp:Label ID="txtIsAudit_Flag" runat="server" /><br />
审核人 <asp:Label ID="txtAuditer" runat="server" /><br />
审核时间 <asp:Label ID="txtAuditTime" runat="server" /><br />
积分 <asp:Label ID="txtPoint" runat="server" /><br />
EMoneyCount <asp:Label ID="txtEMoneyCount" runat="server" /><br />
EMoneyCurrent <asp:Label ID="txtEMoneyCurrent" runat="server" /><br />
EMoneyInputLast <asp:Label ID="txtEMoneyInputLast" runat="server" /><br />
EMoneyInputTime <asp:Label ID="txtEMoneyInputTime" runat="server" /><br />
昵称 <asp:Label ID="txtNetName" runat="server" /><br />
姓名 <asp:Label ID="txtRealName" runat="server" /><br />
性别 <asp:Label ID="txtSex" runat="server" /><br />
生日 <asp:Label ID="txtBirthday" runat="server" /><br />
省 <asp:Label ID="txtAreaProvince" runat="server" /><br />
市 <asp:Label ID="txtAreaCity" runat="server" /><br />
地址 <asp:Label ID="txtAreaAddress" runat="server" /><br />
邮编 <asp:Label ID="txtAreaPosttlCode" runat="server" /><br />
电话 <asp:Label ID="txtPhoneCode" runat="server" /><br />
手机 <asp:Label ID="txtPhoneMobile" runat="server" /><br />
QQ <asp:Label ID="txtQQ" runat="server" /><br />
MSN <asp:Label ID="txtMSN" runat="server" /><br />
UC <asp:Label ID="txtUC" runat="server" /><br />
PoPo <asp:Label ID="txtPoPo" runat="server" /><br />
学历 <asp:Label ID="txtDegree_Type" runat="server" /><br />
收入 <asp:Label ID="txtEarning_Type" runat="server" /><br />
生肖 <asp:Label ID="txtAnimal_Type" runat="server" /><br />
血型 <asp:Label ID="txtBlood_Type" runat="server" /><br />
星座 <asp:Label ID="txtStar_Type" runat="server" /><br />
职业 <asp:Label ID="txtJob" runat="server" /><br />
公司 <asp:Label ID="txtCompany" runat="server" /><br />
学校 <asp:Label ID="txtSchool" runat="server" /><br />
爱好 <asp:Label ID="txtFavourate" runat="server" /><br />
特长 <asp:Label ID="txtSpecial" runat="server" /><br />
签名 <asp:Label ID="txtSign" runat="server" /><br />
主页 <asp:Label ID="txtHomePage" runat="server" /><br />
博客 <asp:Label ID="txtBlog" runat="server" /><br />
备注 <asp:Label ID="txtRemark" runat="server" /><br />
头衔类别 <asp:Label ID="txtTitle_Type" runat="server" /><br />
头衔 <asp:Label ID="txtUserTitle" runat="server" /><br />
锁定 <asp:RadioButtonList ID="txtDel_Flag" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">正常</asp:ListItem><asp:ListItem Value="1">锁定</asp:ListItem></asp:RadioButtonList>
<asp:Button ID="Button1" runat="server" Text="保存状态" /> <asp:Label ID="Label1" runat="server" /><br />
<asp:Button ID="Button2" runat="server" Text="密码重置为12345" /> <asp:Label ID="Label2" runat="server" />
</form>
</body></html>
