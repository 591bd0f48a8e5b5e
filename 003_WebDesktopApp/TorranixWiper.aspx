<%@ Page Language="C#" AutoEventWireup="true" Inherits="TorranixWiper" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Wiper</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="startWipe" runat="server" Text="Start wipe" OnClick="startWipe_Click" />
        <asp:Button ID="stopWipe" runat="server" Text="Stop wipe" OnClick="stopWipe_Click" />
        <asp:Button ID="runCleanUpCycle" runat="server" Text="Clean-up cycle" OnClick="runCleanUpCycle_Click" />
    </form>
</body>
</html>
