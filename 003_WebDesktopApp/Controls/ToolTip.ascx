<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_ToolTip" %>
<div id="toolTipPanel" style="display:none">
    <div id="toolTipContent"></div>
    <asp:Panel ID="linkToolbar" runat="server"><div id="toolTipToolbar"></div></asp:Panel>
</div>
