<%@ Page Title="Orders" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AspGrid._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <ej:Grid ID="OrdersGrid" runat="server">
        <Columns>
            <ej:Column Field="OrderID" HeaderText="Order ID" />
            <ej:Column Field="CustomerID" HeaderText="Customer ID" />
            <ej:Column Field="EmployeeID" HeaderText="Employee ID" />
            <ej:Column Field="OrderDate" HeaderText="Order Date" />
            <ej:Column Field="Freight" HeaderText="Freight" />
            <ej:Column Field="ShipCity" HeaderText="Ship City" />
            <ej:Column Field="ShipCountry" HeaderText="Ship Country" />
            <ej:Column Field="Verified" HeaderText="Verified" />
        </Columns>
    </ej:Grid>
    <ej:Button ID="ButtonNormal" runat="server" Text="Clear" OnClick="ClearButton_Click" />
</asp:Content>
