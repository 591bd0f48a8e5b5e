<%@ Page Language="C#" AutoEventWireup="true" Inherits="Application" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>OMNIA</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
