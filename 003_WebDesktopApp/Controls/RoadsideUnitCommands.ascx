<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_RoadsideUnitCommands" %>
<%@ Register Src="~/Controls/DateTimePicker.ascx" TagPrefix="omnia" TagName="DateTimePicker" %>
<asp:Panel ID="_pLinkCommands" runat="server">
    <asp:HyperLink ID="_deviceStatusLink" runat="server" />
</asp:Panel>
<asp:Panel ID="_pUserCommands" runat="server">
    <p><asp:Localize ID="Localize1" runat="server" /> <asp:Label ID="_lblRoadsideUnitID" runat="server" /></p>
    <asp:Panel ID="_pSchedulingControls" runat="server">
        <asp:Literal ID="Literal1" runat="server" />
        <asp:RadioButton ID="_rbExecNow" runat="server" GroupName="exec" Checked="true" AutoPostBack="true" OnCheckedChanged="_rbExec_CheckedChanged" />
        <asp:Localize ID="Localize2" runat="server" />
        <asp:ImageButton ID="imgScheduler" runat="server" OnClientClick="parent.openWindow('cs','','');return false;" />
        <asp:RadioButton ID="_rbExecLater" runat="server" GroupName="exec" AutoPostBack="true" OnCheckedChanged="_rbExec_CheckedChanged" />
        <asp:Localize ID="Localize3" runat="server" />
        <omnia:DateTimePicker ID="_tbScheduleTime" runat="server" />
        <asp:ImageButton ID="_btnShowCalendar" runat="server" OnClick="_btnShowCalendar_Click" />
        <div id="_calendarContainer" runat="server">
            <asp:Calendar ID="_cExecDate" runat="server" Visible="false" OnSelectionChanged="_cExecDate_SelectionChanged" />
        </div>
    </asp:Panel>
    <table>
        <tr id="_pPlanRights1" runat="server"><td><asp:ListBox ID="_lbRsuPlans" runat="server" Rows="5" /></td></tr>
        <tr id="_pPlanRights2" runat="server"><td><asp:TextBox ID="_tbMinutes" runat="server" /> <asp:Button ID="_btnRsuPlanCmd" runat="server" OnClick="_btnTlcCmd_Click" /></td></tr>
        <tr id="_pRestart" runat="server"><td><asp:Button ID="_btnRsuRestartCmd" runat="server" OnClick="_btnTlcCmd_Click" /></td></tr>
        <tr id="_pNotes" runat="server"><td><asp:TextBox ID="_tbCmdNote" runat="server" TextMode="MultiLine" /></td></tr>
    </table>
</asp:Panel>
<asp:Label ID="_lError" runat="server" CssClass="error" />
