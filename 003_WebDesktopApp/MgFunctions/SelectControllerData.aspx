<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_SelectControllerData" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div id="controllerDataPanel"></div>
        <input type="button" id="btnShowLog" runat="server" value="Log" />
    </form>
</body>
</html>
