<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDesktopApp.Upload" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Upload</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
