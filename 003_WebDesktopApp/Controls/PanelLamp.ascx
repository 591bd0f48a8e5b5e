<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_PanelLamp" %>
<div class="toolTipPanel">
    <asp:Label ID="lblPanelType" runat="server" CssClass="panelType" />
    <table>
        <tr><td><asp:Label ID="lblTlcCode" runat="server" /></td><td><asp:Label ID="lblTlcCodeValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblGroup" runat="server" /></td><td><asp:Label ID="lblGroupValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblLampCode" runat="server" /></td><td><asp:Label ID="lblLampCodeValue" runat="server" /></td></tr>
    </table>
    <div class="toolTipToolbar">
        <span id="linkCommandPanel" runat="server" class="link icon-command"></span>
    </div>
</div>
