<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="Synoptic24Hours" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
</asp:Content>
