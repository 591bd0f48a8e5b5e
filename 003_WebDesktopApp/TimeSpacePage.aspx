<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="TimeSpacePage" %>
<%@ Register Src="~/Controls/AppletCtrl.ascx" TagPrefix="omnia" TagName="AppletCtrl" %>
<%@ Register Src="~/Controls/SVGTimeSpaceDiagram.ascx" TagPrefix="omnia" TagName="SVGTimeSpaceDiagram" %>
<%@ Register Src="~/Controls/WestPanel.ascx" TagPrefix="omnia" TagName="WestPanel" %>
<%@ Register Src="~/Controls/PopupPanel.ascx" TagPrefix="omnia" TagName="PopupPanel" %>
<%@ Register TagPrefix="cc" Namespace="CustomControls" Assembly="WebDesktopApp" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <omnia:WestPanel ID="_westPanel" runat="server" />
    <asp:UpdatePanel ID="_upHeader" runat="server">
        <ContentTemplate>
            <asp:Panel ID="_pExportButtons" runat="server">
                <asp:ImageButton ID="_btnExportPNG" runat="server" AlternateText="PNG" OnClick="_btnExportPNG_Click" />
                <asp:ImageButton ID="_btnExportPDF" runat="server" AlternateText="PDF" OnClick="_btnExportPDF_Click" />
            </asp:Panel>
            <asp:Panel ID="_pnButtons" runat="server">
                <asp:ImageButton ID="imgScheduler" runat="server" OnClientClick="parent.openWindow('cs','','');return false;" />
                <asp:ImageButton ID="imgPeriod" runat="server"/>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="_pnlToolbar" runat="server">
        <asp:UpdatePanel ID="_upPlayer" runat="server">
            <ContentTemplate>
                <asp:ImageButton ID="_btPlayerRevStart" runat="server" CommandArgument="RewindStart" OnClick="_btnPlayer_Click" />
                <asp:ImageButton ID="_btPlayerRev" runat="server" CommandArgument="Rewind" OnClick="_btnPlayer_Click" />
                <asp:ImageButton ID="_btPlayerStop" runat="server" CommandArgument="Stop" OnClick="_btnPlayer_Click" />
                <asp:ImageButton ID="_btPlayerPlay" runat="server" CommandArgument="Play" OnClick="_btnPlayer_Click" />
                <asp:ImageButton ID="_btPlayerFwd" runat="server" CommandArgument="Forward" OnClick="_btnPlayer_Click" />
                <asp:ImageButton ID="_btPlayerFwdEnd" runat="server" CommandArgument="ForwardEnd" OnClick="_btnPlayer_Click" />
                <asp:TextBox ID="_tbStartingFrom" runat="server" />
                <asp:LinkButton ID="_btGotoPeriod" runat="server" OnClick="_btGotoPeriod_Click" />
                <asp:Label ID="_lTimeRange" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <asp:UpdatePanel ID="_upTimeSpaceDiagram" runat="server">
        <ContentTemplate>
            <omnia:SVGTimeSpaceDiagram ID="_diagram" runat="server" />
            <asp:TextBox ID="_CurrentTimeStampField" runat="server" style="display:none" />
            <asp:LinkButton ID="_btnNotifyFirstMessageArrived" runat="server" style="display:none" OnClick="_btnNotifyFirstMessageArrived_Click" />
            <asp:LinkButton ID="_btnNotifyStop" runat="server" style="display:none" OnClick="_btnNotifyStop_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="TSD_ConfigContainer">
        <asp:UpdatePanel ID="_upParamSelection" runat="server">
            <ContentTemplate>
                <table>
                    <tr><td><cc:OListBox ID="_lbSelectedGroups" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="_lbSelectedGroups_SelectedIndexChanged" /></td></tr>
                    <tr><td>
                        <asp:Button ID="_btnSelMoveUp" runat="server" Text="&#9650;" OnClick="_btnSelMoveUp_Click" />
                        <asp:Button ID="_btnSelMoveDown" runat="server" Text="&#9660;" OnClick="_btnSelMoveDown_Click" />
                        <asp:Button ID="_btnRemoveGroup" runat="server" Text="X" OnClick="_btnRemoveGroup_Click" />
                        <asp:Button ID="_btnUpdateDiagram" runat="server" OnClick="_btnUpdate_Click" />
                    </td></tr>
                    <tr><td><asp:Label ID="_lVelocity" runat="server" /> <asp:TextBox ID="_tbVelocityBound" runat="server" Text="50" /> <asp:TextBox ID="_tbVelocity" runat="server" /></td></tr>
                    <tr><td><asp:TextBox ID="_tbTitle" runat="server" AutoPostBack="true" OnTextChanged="_tbTitle_TextChanged" /></td></tr>
                </table>
                <div id="_tbGroupConfiguration" runat="server">
                    <asp:DropDownList ID="_lbGroupDirection" runat="server" AutoPostBack="true" OnSelectedIndexChanged="_lbGroupDirection_SelectedIndexChanged" />
                    <asp:Label ID="Label4" runat="server" />
                    <asp:Label ID="Label5" runat="server" />
                    <asp:TextBox ID="_tbGroupDistance" runat="server" />
                    <asp:Button ID="_btnGroupCmd" runat="server" OnClick="_btnGroupCmd_Click" />
                </div>
                <asp:ListBox ID="_lbAvaiableConfigurations" runat="server" Rows="6" />
                <asp:Button ID="_btDeleteConfiguration" runat="server" OnClick="_btDeleteConfiguration_Click" />
                <asp:Button ID="_btLoadConfiguration" runat="server" OnClick="_btLoadConfiguration_Click" />
                <asp:TextBox ID="_tbStoreConfigurationAs" runat="server" />
                <asp:Button ID="_btStoreConfiguration" runat="server" OnClick="_btStoreConfiguration_Click" />
                <asp:LinkButton ID="_btnUpdate" runat="server" style="display:none" OnClick="_btnUpdate_Click" />
                <asp:HiddenField ID="_hSelectedGroup" runat="server" />
                <asp:LinkButton ID="_btnAddGroup" runat="server" style="display:none" OnClick="_btnAddGroup_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <omnia:PopupPanel ID="PopupPanel5" runat="server" />
    <omnia:PopupPanel ID="PopupPanel6" runat="server" />
    <omnia:PopupPanel ID="PopupPanel7" runat="server" />
    <omnia:AppletCtrl ID="_applet" runat="server" />
</asp:Content>
