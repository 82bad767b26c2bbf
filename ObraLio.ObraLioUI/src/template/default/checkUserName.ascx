<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.checkUserName" %>
<html>
<head><title>检测用户名</title></head>
<body>
<p><asp:Label ID="Label1" runat="server" /></p>
<p><asp:Label ID="Label2" runat="server" /></p>
<a href="javascript:window.close()">关闭</a>
</body>
</html>
