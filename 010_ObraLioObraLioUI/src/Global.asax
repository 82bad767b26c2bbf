<%@ Application Inherits="ObraLio.Global" %>
