<%@ Page Language="C#" AutoEventWireup="true" Inherits="EventOverviewExporter" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Event Overview</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtSendMailOK" runat="server" />
    </form>
</body>
</html>
