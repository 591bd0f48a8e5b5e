<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="SearchInstances" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
</asp:Content>
