<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.common.head" %>
<div>当前位置: <%= path %></div>
