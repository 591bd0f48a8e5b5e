<%@ Page Language="C#" AutoEventWireup="true" Inherits="Report3MExporter" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Report 3M</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtSendMailOK" runat="server" />
    </form>
</body>
</html>
