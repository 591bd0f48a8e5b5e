<%@ Page Language="C#" AutoEventWireup="true" Inherits="VariableMessageSignPanel" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Variable message sign</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
