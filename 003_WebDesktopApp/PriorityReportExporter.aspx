<%@ Page Language="C#" AutoEventWireup="true" Inherits="PriorityReportExporter" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Priority Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtSendMailOK" runat="server" />
    </form>
</body>
</html>
