<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="VideoSearch" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
</asp:Content>
