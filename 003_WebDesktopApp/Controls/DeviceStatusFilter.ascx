<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_DeviceStatusFilter" %>
<%@ Register Src="~/Controls/DateTimePicker.ascx" TagPrefix="omnia" TagName="DateTimePicker" %>
<asp:UpdatePanel ID="_upStatusFilter" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <asp:Label ID="lblAutoUpdate" runat="server" />
        <omnia:DateTimePicker ID="_dtStart" runat="server" />
        <omnia:DateTimePicker ID="_dtEnd" runat="server" />
        <asp:Panel ID="_pShowStatusFilter" runat="server">
            <asp:DropDownList ID="ddStatusList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddStatusList_SelectedIndexChanged" />
            <asp:ImageButton ID="imgbtnDeleteSelection" runat="server" OnClick="imgbtnDeleteSelection_Click" />
        </asp:Panel>
        <asp:Panel ID="_pShowStatusFilter2" runat="server">
            <asp:TextBox ID="txtSelectedStatus" runat="server" ReadOnly="true" />
            <asp:TextBox ID="txtSelectedIDStatus" runat="server" style="display:none" />
        </asp:Panel>
        <asp:Button ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" />
        <asp:PlaceHolder ID="_phPages" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="_upProgress" runat="server" AssociatedUpdatePanelID="_upStatusFilter" />
