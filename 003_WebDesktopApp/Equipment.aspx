<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="Equipment" %>
<%@ Register Src="~/Controls/WestPanelExtended.ascx" TagPrefix="omnia" TagName="WestPanelExtended" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <omnia:WestPanelExtended ID="_westPanel" runat="server" />
</asp:Content>
