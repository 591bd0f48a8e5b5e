<%@ Page Language="C#" AutoEventWireup="true" Inherits="LogViewer" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Log</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="OmniaScriptManager" runat="server" />
        <asp:Timer ID="tmrTail" runat="server" Interval="2000" OnTick="tmrTail_OnTick" />
        <asp:UpdatePanel ID="upTail" runat="server" UpdateMode="Conditional">
            <Triggers>
                <asp:AsyncPostBackTrigger ControlID="tmrTail" EventName="Tick" />
            </Triggers>
            <ContentTemplate>
                <asp:TextBox ID="txtTail" runat="server" TextMode="MultiLine" ReadOnly="true" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
