<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.UploadObj" %>
<html><head><title>上传文件</title>
<script type="text/javascript">
function returnValue(id) {
  if (window.opener && id) window.opener.document.getElementById(id).value = document.getElementById('txtWebName').value;
  window.close();
}
</script></head><body>
<form runat="server" enctype="multipart/form-data">
<input id="File1" type="file" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" /><br />
允许的类型 <asp:DropDownList ID="DropDownList1" runat="server" DataTextField="key" /> 最大 <asp:Label ID="txtUploadSize" runat="server" /> KB<br />
文件地址 <asp:TextBox ID="txtWebName" runat="server" /> <asp:Button ID="Button2" runat="server" Text="确定" UseSubmitBehavior="false" />
</form></body></html>
