<%@ Control Language="C#" AutoEventWireup="false" Inherits="ObraLio.ObraLioUI.admin.Controls.headscript" %>
<script>function Delenquire(){return confirm('确定执行此操作?');}</script>
