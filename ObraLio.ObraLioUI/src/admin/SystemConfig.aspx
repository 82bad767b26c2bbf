<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.SystemConfig" %>
<html><head><title>系统设置</title></head><body>
<form runat="server">
<table>
<tr><td>网站名称</td><td><asp:TextBox ID="txtWebName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtWebName" ErrorMessage="*" /></td></tr>
<tr><td>网站地址</td><td><asp:TextBox ID="txtWebURL" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtWebURL" ErrorMessage="*" /></td></tr>
<tr><td>标志图片</td><td><asp:TextBox ID="txtlogo" runat="server" /> <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="#">上传</asp:HyperLink> <asp:Image ID="Imglogo" runat="server" /></td></tr>
<tr><td>关键字</td><td><asp:TextBox ID="txtKeyWords" runat="server" /></td></tr>
<tr><td>版权信息</td><td><asp:TextBox ID="txtCopyRight" runat="server" /></td></tr>
<tr><td>错误页</td><td><asp:TextBox ID="txtErrorPage" runat="server" /></td></tr>
<tr><td>允许注册</td><td><asp:RadioButtonList ID="txtAllowReg" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>注册自动审核</td><td><asp:RadioButtonList ID="txtAutoPass" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>新会员类型</td><td><asp:DropDownList ID="txtNewUserType" runat="server" DataTextField="TypeName" DataValueField="Type_ID" /></td></tr>
<tr><td>允许上传的文件类型(用|分隔)</td><td><asp:TextBox ID="txtAllowFiletype" runat="server" /></td></tr>
<tr><td>上传大小(KB)</td><td><asp:TextBox ID="txtUploadSize" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtUploadSize" Type="Integer" MinimumValue="0" MaximumValue="1000000" ErrorMessage="请输入数字" /></td></tr>
<tr><td>过滤字词(用|分隔)</td><td><asp:TextBox ID="txtWordssift" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>禁止注册的用户名(用|分隔)</td><td><asp:TextBox ID="txtUserNamesift" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>用户名长度</td><td><asp:TextBox ID="txtUserNameMin" runat="server" /> - <asp:TextBox ID="txtUserNameMax" runat="server" /></td></tr>
<tr><td>新会员积分</td><td><asp:TextBox ID="txtAskBaseNum" runat="server" /><asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txtAskBaseNum" Type="Integer" MinimumValue="0" MaximumValue="1000000" ErrorMessage="请输入数字" /></td></tr>
<tr><td>提问花费积分</td><td><asp:TextBox ID="txtBaseAskNum" runat="server" /><asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="txtBaseAskNum" Type="Integer" MinimumValue="0" MaximumValue="1000000" ErrorMessage="请输入数字" /></td></tr>
<tr><td>回答奖励积分</td><td><asp:TextBox ID="txtBaseAnswerNum" runat="server" /><asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="txtBaseAnswerNum" Type="Integer" MinimumValue="0" MaximumValue="1000000" ErrorMessage="请输入数字" /></td></tr>
<tr><td>最佳答案奖励积分</td><td><asp:TextBox ID="txtmemberBaseNum" runat="server" /><asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="txtmemberBaseNum" Type="Integer" MinimumValue="0" MaximumValue="1000000" ErrorMessage="请输入数字" /></td></tr>
<tr><td>问题过期</td><td><asp:RadioButtonList ID="txtAllowTimeOut" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList> 天数 <asp:TextBox ID="txtTimeOutDate" runat="server" /></td></tr>
</table>
<asp:DataGrid ID="DataGrid1" runat="server" />
<asp:Button ID="Button2" runat="server" Text="保存" /> <asp:Button ID="Button3" runat="server" Text="重置" CausesValidation="false" />
</form></body></html>
