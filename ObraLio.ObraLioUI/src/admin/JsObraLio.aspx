<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.JsObraLioClass" %>
<html><head><title>调用代码</title></head><body>
<% string js = Request.Url.GetLeftPart(System.UriPartial.Authority) + Request.ApplicationPath.TrimEnd('/') + "/script/index.aspx"; %>
<p>把下面的代码放到其它网站的网页里。参数: parid 分类编号(0 为全部); js=1 直接输出, js=0 赋值给变量 c; ishot/isintro 0 或 1。</p>
<p>分类(showchild=true 带小类; parcount 大类数, childcount 小类数, colomcount 每行个数):<br />
<textarea rows="2" cols="100" readonly="readonly">&lt;script type="text/javascript" src="<%= js %>?type=class&amp;js=1&amp;showchild=true&amp;parid=0&amp;ishot=0&amp;isintro=0&amp;parcount=10&amp;childcount=5&amp;colomcount=2"&gt;&lt;/script&gt;</textarea></p>
<p>问题(asktype: new 待解决, over 已解决, default 未解决; count 条数):<br />
<textarea rows="2" cols="100" readonly="readonly">&lt;script type="text/javascript" src="<%= js %>?type=ask&amp;js=1&amp;parid=0&amp;asktype=new&amp;count=10&amp;ishot=0&amp;isintro=0"&gt;&lt;/script&gt;</textarea></p>
<p>某会员的问题(usrname 用户名, usrNum 条数):<br />
<textarea rows="2" cols="100" readonly="readonly">&lt;script type="text/javascript" src="<%= js %>?type=user&amp;js=1&amp;usrname=admin&amp;usrNum=10"&gt;&lt;/script&gt;</textarea></p>
</body></html>
