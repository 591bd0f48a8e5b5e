<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDesktopApp.Tableau" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Tableau</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
