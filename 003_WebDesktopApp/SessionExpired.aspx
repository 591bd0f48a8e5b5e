<%@ Page Language="C#" AutoEventWireup="true" Inherits="SessionExpired" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Session expired</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Your session has expired.</p>
        <a href="Default.aspx?req=<%= requestPath %>">Log in again</a>
    </form>
</body>
</html>
