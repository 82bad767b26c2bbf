<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.reg_content" %>
