<%@ Page Language="C#" AutoEventWireup="false" ContentType="text/javascript; charset=gb2312" Inherits="ObraLio.ObraLioUI.script.index" %>
