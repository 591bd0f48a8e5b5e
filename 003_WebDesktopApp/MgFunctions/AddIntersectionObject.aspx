<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_AddIntersectionObject" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="upPanel" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pnAddObject2" runat="server">
                    <asp:Label ID="Label2" runat="server" />
                    <asp:Label ID="lbNoObjects" runat="server" />
                    <asp:DropDownList ID="lbObjects" runat="server" />
                    <asp:Label ID="Label1" runat="server" />
                    <asp:ImageButton ID="btPrevious" runat="server" CommandArgument="1" OnClick="Arrow_Click" />
                    <asp:Image ID="imObject" runat="server" />
                    <asp:ImageButton ID="btNext" runat="server" CommandArgument="2" OnClick="Arrow_Click" />
                    <asp:Button ID="btInsert" runat="server" OnClick="btInsert_Click" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
