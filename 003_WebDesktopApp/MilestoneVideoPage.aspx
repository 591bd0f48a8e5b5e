<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="MilestoneVideoPage" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <table><tr id="presetButtonTR" runat="server"><td></td></tr></table>
</asp:Content>
