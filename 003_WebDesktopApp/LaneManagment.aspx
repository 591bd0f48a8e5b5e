<%@ Page Language="C#" AutoEventWireup="true" Inherits="LaneManagement" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Lane management</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
