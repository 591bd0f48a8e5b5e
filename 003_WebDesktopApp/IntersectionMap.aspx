<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="IntersectionMap" %>
<%@ Register Src="~/Controls/AppletCtrl.ascx" TagPrefix="omnia" TagName="AppletCtrl" %>
<%@ Register Src="~/Controls/ToolTip.ascx" TagPrefix="omnia" TagName="ToolTip" %>
<%@ Register Src="~/Controls/PopupPanel.ascx" TagPrefix="omnia" TagName="PopupPanel" %>
<%@ Register Src="~/Controls/ObjectTree.ascx" TagPrefix="omnia" TagName="ObjectTree" %>
<%@ Register Src="~/Controls/SVGGroupStatusDiagram.ascx" TagPrefix="omnia" TagName="SVGGroupStatusDiagram" %>
<%@ Register Src="~/Controls/WestPanel.ascx" TagPrefix="omnia" TagName="WestPanel" %>
<%@ Register Src="~/Controls/EventViewer.ascx" TagPrefix="omnia" TagName="EventViewer" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <omnia:WestPanel ID="_westPanel" runat="server" />
    <asp:Panel ID="PanelToolbarMenu" runat="server"><div id="intersectionMapToolbar"></div></asp:Panel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="wrapper" runat="server">
                <% if (strSvgFilename.Length > 0) { %><object id="svgIntersection" type="image/svg+xml" data="<%= ResolveUrl(strSvgFilename) %>"></object><% } %>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <omnia:ToolTip ID="pnTooltip" runat="server" />
    <omnia:PopupPanel ID="pnChangeBackground" runat="server" panelId="pnChangeBackground" panelLink="MgFunctions/ChangeIntersectionBackground.aspx" />
    <omnia:PopupPanel ID="pnAddObject" runat="server" panelId="pnAddObject" panelLink="MgFunctions/AddIntersectionObject.aspx" />
    <omnia:PopupPanel ID="pnMoveObject" runat="server" panelId="pnMoveObject" panelLink="MgFunctions/MoveIntersectionObject.aspx" />
    <omnia:PopupPanel ID="UserCommandsPanel" runat="server" panelId="UserCommandsPanel" panelLink="MgFunctions/UserCommandsPanel.aspx" />
    <omnia:PopupPanel ID="pnLampCommand" runat="server" panelId="pnLampCommand" panelLink="MgFunctions/LampCommandsPanel.aspx" />
    <div id="diagramBoxDiv">
        <asp:ListBox ID="cbChangeController" runat="server" Rows="1" AutoPostBack="true" OnSelectedIndexChanged="cbChangeController_SelectedIndexChanged" />
        <omnia:SVGGroupStatusDiagram ID="_groupDiagram" runat="server" />
    </div>
    <omnia:ObjectTree ID="_treeObject" runat="server" />
    <div id="SCATSPhasesDiv"></div>
    <omnia:EventViewer ID="_eventPanel" runat="server" />
    <omnia:AppletCtrl ID="_applet" runat="server" />
</asp:Content>
