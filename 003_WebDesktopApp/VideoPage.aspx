<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="VideoPage" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <table><tr id="presetButtonTR" runat="server"><td></td></tr></table>
</asp:Content>
