<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_PanelRoadSideUnit" %>
<div class="toolTipPanel">
    <asp:Label ID="lblPanelType" runat="server" CssClass="panelType" />
    <table>
        <tr><td><asp:Label ID="lblCode" runat="server" /></td><td><asp:Label ID="lblCodeValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblTypeDescription" runat="server" /></td><td><asp:Label ID="lblTypeDescriptionValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblStatus" runat="server" /></td><td><asp:Label ID="lblStatusValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblPlan" runat="server" /></td><td><asp:Label ID="lblPlanValue" runat="server" /></td></tr>
    </table>
    <div class="toolTipToolbar">
        <span id="linkCommandPanel" runat="server" class="link icon-command"></span>
        <span id="linkStatusReport" runat="server" class="link icon-statusreport"></span>
        <span id="linkStatusGroupDiagram" runat="server" class="link icon-groupdiagram"></span>
    </div>
</div>
