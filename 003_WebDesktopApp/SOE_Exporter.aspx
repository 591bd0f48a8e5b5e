<%@ Page Language="C#" AutoEventWireup="true" Inherits="SystemOverviewExporter" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>System Overview</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtSendMailOK" runat="server" />
    </form>
</body>
</html>
