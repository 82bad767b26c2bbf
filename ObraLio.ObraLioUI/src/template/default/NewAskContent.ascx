<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.NewAskContent" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<script>
// script/classscript.aspx fills the list it is given under its ASP.NET 1.x name ("_ctl0:Class2"): here that is this control's list
var byId=document.getElementById;
document.getElementById=function(id){return byId.call(document,id.replace('_ctl0:','<%= ClientID %>_'));};
// a category picked in one list: it becomes the question's category, and its children fill the next list
// (top categories' children from scriptPre.aspx, deeper ones through script/classscript.aspx)
function alter(a,b){
var l=['Class1','Class2','Class3','Class4'],s=byId.call(document,'<%= ClientID %>_'+a),o=s.options[s.selectedIndex],t=frames.themes.smallThems;
byId.call(document,'<%= vClass.ClientID %>').value=o.value;
byId.call(document,'<%= txtAskClass.ClientID %>').value=o.text;
for(var i=l.indexOf(a)+1;i<l.length;i++)byId.call(document,'<%= ClientID %>_'+l[i]).options.length=0;
if(!b)return;
if(t&&t[o.value])for(var i=0;i<t[o.value].length;i++)byId.call(document,'<%= ClientID %>_'+b).options[i]=new Option(t[o.value][i][1],t[o.value][i][0]);
else frames.classes.location='script/classscript.aspx?objid='+b+'&parid='+o.value;
}
</script>
<iframe name="themes" src="scriptPre.aspx" hidden></iframe><iframe name="classes" hidden></iframe>
<div>标题: <asp:TextBox ID="txtAskTitle" runat="server" Columns="60" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtAskTitle" ErrorMessage="请输入标题" /></div>
<div>内容:<br /><asp:TextBox ID="txtAskContent" runat="server" TextMode="MultiLine" Rows="8" Columns="60" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtAskContent" ErrorMessage="请输入内容" /></div>
<div>分类:<br />
<asp:ListBox ID="Class1" runat="server" Rows="6" DataTextField="ClassType" DataValueField="RowID" />
<asp:ListBox ID="Class2" runat="server" Rows="6" />
<asp:ListBox ID="Class3" runat="server" Rows="6" onchange="alter('Class3','Class4')" />
<asp:ListBox ID="Class4" runat="server" Rows="6" onchange="alter('Class4')" />
<br />已选: <asp:TextBox ID="txtAskClass" runat="server" /><input type="hidden" id="vClass" runat="server" />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator4" runat="server" ControlToValidate="txtAskClass" ErrorMessage="请选择分类" /></div>
<div>悬赏分: <asp:DropDownList ID="txtAskIntegral" runat="server">
<asp:ListItem>0</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem>
<asp:ListItem>30</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>80</asp:ListItem><asp:ListItem>100</asp:ListItem>
</asp:DropDownList></div>
<div>心情: <asp:RadioButtonList ID="RadoMooding" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></div>
<div>验证码: <asp:TextBox ID="txtNumber" runat="server" Columns="6" /> <asp:Image ID="Image1" runat="server" ImageUrl="~/drawpic.aspx" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtNumber" ErrorMessage="请输入验证码" /></div>
<asp:Button ID="Button1" runat="server" Text="提交问题" />
<uc:bottom runat="server" />
