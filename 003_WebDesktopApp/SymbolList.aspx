<%@ Page Language="C#" AutoEventWireup="true" Inherits="SymbolList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Symbols</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
