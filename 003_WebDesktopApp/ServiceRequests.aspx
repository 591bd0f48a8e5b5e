<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="WebDesktopApp.ServiceRequests" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
</asp:Content>
