<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.UICode.ScriptPre" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/inc/bottom.ascx" %>
<script>var smallThems=[];
<%= getThemeScript() %>
function showSmall(v){var s=document.getElementById('smallThems'),t=smallThems[v]||[];s.options.length=0;for(var i=0;i<t.length;i++)s.options[i]=new Option(t[i][1],t[i][0]);}
</script>
<select id="bigThems" onchange="showSmall(this.value)"><%= getBigThemsSelect() %></select>
<select id="smallThems"></select>
<uc:bottom runat="server" />
