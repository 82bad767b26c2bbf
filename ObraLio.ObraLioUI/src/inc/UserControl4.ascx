<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.inc.head" %>
<div><a href="<%= WebUrl %>"><%= WebName %></a>
<a href="<%= ResolveUrl("~/default.aspx") %>">首页</a>
<a href="<%= ResolveUrl("~/catalog.aspx") %>">分类</a>
<a href="<%= ResolveUrl("~/topask.aspx") %>">问题排行</a>
<a href="<%= ResolveUrl("~/topUser.aspx") %>">用户排行</a>
<a href="<%= ResolveUrl("~/expert.aspx") %>">专家</a>
<a href="<%= ResolveUrl("~/presentList.aspx") %>">礼品</a>
<a href="<%= ResolveUrl("~/help.aspx") %>">帮助</a></div>
