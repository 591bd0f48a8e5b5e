<%@ Page Language="C#" AutoEventWireup="true" Inherits="StatusReportExporter" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Status Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtSendMailOK" runat="server" />
    </form>
</body>
</html>
