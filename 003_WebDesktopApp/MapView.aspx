<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="MapView" %>
<%@ Register Src="~/Controls/Map.ascx" TagPrefix="omnia" TagName="Map" %>
<%@ Register Src="~/Controls/WestPanelExtended.ascx" TagPrefix="omnia" TagName="WestPanelExtended" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <omnia:WestPanelExtended ID="_westPanel" runat="server" />
    <omnia:Map ID="mapViewControl" runat="server" />
</asp:Content>
