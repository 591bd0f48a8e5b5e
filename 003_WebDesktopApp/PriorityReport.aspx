<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="PriorityReport" %>
<%@ Register Src="~/Controls/WestPanel.ascx" TagName="WestPanel" TagPrefix="uc" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <uc:WestPanel ID="_westPanel" runat="server" />
</asp:Content>
