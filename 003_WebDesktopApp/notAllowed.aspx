<%@ Page Language="C#" AutoEventWireup="true" Inherits="NotAllowed" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
    <form id="form1" runat="server">
        <asp:Image ID="_Logo1" runat="server" ImageUrl="~/UI/logo.png" AlternateText="OMNIA" />
        <p><asp:Localize ID="Localize1" runat="server" Text="You are not allowed to access this page:" /></p>
        <p><asp:Localize ID="Localize2" runat="server" Text="Page:" /> <asp:Label ID="_lPage" runat="server" /></p>
    </form>
</body>
</html>
