<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_LampCommandsPanel" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Panel ID="pnlContent" runat="server">
            <table>
                <tr><td>TLC</td><td><asp:Label ID="lblTlcCodeValue" runat="server" /></td></tr>
                <tr><td></td><td><asp:Label ID="lblLampCodeValue" runat="server" /></td></tr>
                <tr><td></td><td><asp:ListBox ID="lbGroups" runat="server" Rows="6" AutoPostBack="true" OnSelectedIndexChanged="lbGroups_SelectedIndexChanged" /></td></tr>
            </table>
            <asp:Button ID="btnGroupCmd" runat="server" OnClick="btnGroupCmd_Click" />
        </asp:Panel>
    </form>
</body>
</html>
