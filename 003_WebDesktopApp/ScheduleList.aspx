<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="ScheduleList" %>
<%@ Register Src="~/Controls/WestPanelExtended.ascx" TagPrefix="omnia" TagName="WestPanelExtended" %>
<%@ Register TagPrefix="ext" Namespace="ExtComponents" Assembly="WebDesktopApp" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <omnia:WestPanelExtended ID="_westPanel" runat="server" />
    <ext:ExtToolbarControl ID="pMenu" runat="server" />
</asp:Content>
