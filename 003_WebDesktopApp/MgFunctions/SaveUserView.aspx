<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_SaveUserView" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
    <form id="form1" runat="server">
        <p><asp:Localize ID="Localize1" runat="server" /></p>
        <p><asp:Localize ID="Localize2" runat="server" /> <asp:TextBox ID="_tbDescription" runat="server" /></p>
        <asp:HiddenField ID="_mapX" runat="server" />
        <asp:HiddenField ID="_mapY" runat="server" />
        <asp:HiddenField ID="_mapScale" runat="server" />
        <asp:HiddenField ID="_bResult" runat="server" />
        <asp:Button ID="_btnSave" runat="server" OnClick="_btnSave_Click" />
        <asp:Button ID="_btnCancel" runat="server" UseSubmitBehavior="false" OnClientClick="window.close(); return false;" />
    </form>
</body>
</html>
