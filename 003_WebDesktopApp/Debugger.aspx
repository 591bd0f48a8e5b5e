<%@ Page Language="C#" AutoEventWireup="true" Inherits="Debugger" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA debugger</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
