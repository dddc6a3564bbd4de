<%@ Page Title="About" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AspGrid.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>AspGrid shows the Northwind orders in a grid.</p>
</asp:Content>
