<%@ Page Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.UsChangepwd" %>
