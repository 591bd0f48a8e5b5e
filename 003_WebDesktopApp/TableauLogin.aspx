<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDesktopApp.TableauLogin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Tableau login</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
