<%@ Application Language="C#" Inherits="AspGrid.Global" %>
