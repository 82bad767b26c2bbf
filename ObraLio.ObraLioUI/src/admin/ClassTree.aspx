<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.ClassTree" %>
<%@ Register TagPrefix="fc" Namespace="FireControl" Assembly="FireControl" %>
<html><head><title>选择分类</title></head><body>
<fc:TreeCatalog ID="TreeClass" runat="server" IsParentCheck="true" sImageClose="../images/exp.gif" sImageOpen="../images/col.gif" sImageNode="../images/admin_tree_folder.gif" />
<script>
document.addEventListener('click',function(e){var t=e.target;
 if(t.name=='radio'&&window.opener&&opener.setClass){var v=t.value,i=v.indexOf('@');opener.setClass(v.substring(0,i),v.substring(i+1));}},true);
</script>
</body></html>
