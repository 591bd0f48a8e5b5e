<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="TSDSelector" %>
<%@ Register Src="~/Controls/WestPanelExtended.ascx" TagPrefix="omnia" TagName="WestPanelExtended" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <omnia:WestPanelExtended ID="westPanel" runat="server" />
</asp:Content>
