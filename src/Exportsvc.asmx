<%@ WebService Language="C#" Class="AspGrid.Exportsvc" %>
