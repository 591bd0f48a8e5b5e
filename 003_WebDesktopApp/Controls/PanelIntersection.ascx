<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_PanelIntersection" %>
<div class="toolTipPanel">
    <asp:Label ID="lblPanelType" runat="server" CssClass="panelType" />
    <table>
        <tr><td><asp:Label ID="lblCode" runat="server" /></td><td><asp:Label ID="lblCodeValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblDescription" runat="server" /></td><td><asp:Label ID="lblDescriptionValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblType" runat="server" /></td><td><asp:Label ID="lblTypeValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblStatus" runat="server" /></td><td><asp:Label ID="lblStatusValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblOperationMode" runat="server" /></td><td><asp:Label ID="lblOperationModeValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblPlan" runat="server" /></td><td><asp:Label ID="lblPlanValue" runat="server" /></td></tr>
    </table>
    <div class="toolTipToolbar">
        <span id="linkJunctionView" runat="server" class="link icon-junctionview"></span>
        <span id="linkTrafficData" runat="server" class="link icon-trafficdata"></span>
        <span id="linkStatusReport" runat="server" class="link icon-statusreport"></span>
        <span id="linkStatusGroupDiagram" runat="server" class="link icon-groupdiagram"></span>
        <span id="linkCommandPanel" runat="server" class="link icon-command"></span>
    </div>
    <div id="pnlApplications" runat="server">
        <asp:Repeater ID="rptApplications" runat="server">
            <ItemTemplate><span class="link"><%# ((System.Collections.Hashtable)Container.DataItem)["Description"] %></span></ItemTemplate>
        </asp:Repeater>
    </div>
</div>
