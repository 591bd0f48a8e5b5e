<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="IntersectionView" %>
<%@ Register Src="~/Controls/Map.ascx" TagPrefix="omnia" TagName="Map" %>
<%@ Register Src="~/Controls/AppletCtrl.ascx" TagPrefix="omnia" TagName="AppletCtrl" %>
<%@ Register Src="~/Controls/IntersectionTopology.ascx" TagPrefix="omnia" TagName="IntersectionTopology" %>
<%@ Register Src="~/Controls/PopupPanel.ascx" TagPrefix="omnia" TagName="PopupPanel" %>
<%@ Register Src="~/Controls/SVGGroupStatusDiagram.ascx" TagPrefix="omnia" TagName="SVGGroupStatusDiagram" %>
<%@ Register Src="~/Controls/EventViewer.ascx" TagPrefix="omnia" TagName="EventViewer" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <omnia:Map ID="mapViewControl" runat="server" />
    <omnia:IntersectionTopology ID="_treeObject" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="diagramBoxDiv">
                <asp:ListBox ID="cbChangeController" runat="server" Rows="1" AutoPostBack="true" OnSelectedIndexChanged="cbChangeController_SelectedIndexChanged" />
                <omnia:SVGGroupStatusDiagram ID="_groupDiagram" runat="server" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <iframe id="scatsPhasesIframe" runat="server" frameborder="0"></iframe>
    <omnia:PopupPanel ID="UserCommandsPanel" runat="server" panelId="UserCommandsPanel" panelLink="MgFunctions/UserCommandsPanel.aspx" />
    <omnia:PopupPanel ID="pnChangeBackground" runat="server" panelId="pnChangeBackground" panelLink="MgFunctions/ChangeIntersectionBackground.aspx" />
    <omnia:EventViewer ID="_eventPanel" runat="server" />
    <omnia:AppletCtrl ID="_applet" runat="server" />
</asp:Content>
