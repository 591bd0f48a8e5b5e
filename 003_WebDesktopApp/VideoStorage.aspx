<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="VideoStorage" %>
<%@ Register Src="~/Controls/WestPanelExtended.ascx" TagName="WestPanelExtended" TagPrefix="uc" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <uc:WestPanelExtended ID="_westPanel" runat="server" />
</asp:Content>
