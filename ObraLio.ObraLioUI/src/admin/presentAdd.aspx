<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.presentAdd" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html><head><title>礼品</title></head><body>
<form runat="server">
<table>
<tr><td>名称</td><td><asp:TextBox ID="txtTitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtTitle" ErrorMessage="*" /></td></tr>
<tr><td>积分</td><td><asp:TextBox ID="txtIntNum" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtIntNum" ErrorMessage="*" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtIntNum" Type="Integer" MinimumValue="0" MaximumValue="100000000" ErrorMessage="请输入数字" /></td></tr>
<tr><td>上架</td><td><asp:DropDownList ID="txtIsUp" runat="server"><asp:ListItem Value="1">上架</asp:ListItem><asp:ListItem Value="0">下架</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>图片</td><td><asp:TextBox ID="txtCorporation_Img" runat="server" /> <a href="#" onclick="window.open('UploadObj.aspx?parid=txtCorporation_Img');return false;">上传</a> <asp:Image ID="imagefile" runat="server" /></td></tr>
<tr><td>说明</td><td><FTB:FreeTextBox ID="txtBaseRemark" runat="server" Rows="10" Columns="80" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="添加" /> <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" /> <asp:Label ID="msg" runat="server" />
</form></body></html>
