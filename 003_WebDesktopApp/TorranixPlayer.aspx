<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="WebDesktopApp.Torranix.TorranixPlayer" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
</asp:Content>
