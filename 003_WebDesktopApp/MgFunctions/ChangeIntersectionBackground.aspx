<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_ChangeIntersectionBackground" %>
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
                <asp:ListBox ID="lstBackgrounds" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lstBackgrounds_SelectedIndexChanged" />
                <div id="svgPreview" runat="server"></div>
                <asp:Label ID="lbOriginalVieport" runat="server" />
                <table>
                    <tr><td>X</td><td><asp:TextBox ID="tbX" runat="server" /></td><td><asp:Localize ID="LabelWidth" runat="server" /></td><td><asp:TextBox ID="tbWidth" runat="server" /></td></tr>
                    <tr><td>Y</td><td><asp:TextBox ID="tbY" runat="server" /></td><td><asp:Localize ID="LabelHeight" runat="server" /></td><td><asp:TextBox ID="tbHeight" runat="server" /></td></tr>
                </table>
                <asp:Localize ID="Localize1" runat="server" />
                <span id="tbColorPreview" runat="server">&nbsp;&nbsp;&nbsp;&nbsp;</span>
                <asp:TextBox ID="tbColor" runat="server" />
                <asp:Repeater ID="rptColors" runat="server">
                    <ItemTemplate><span class="color" style="background-color:<%# Container.DataItem %>" onclick="updateSVGPreview('<%# Container.DataItem %>');">&nbsp;&nbsp;&nbsp;&nbsp;</span></ItemTemplate>
                </asp:Repeater>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="upButtons" runat="server">
            <ContentTemplate>
                <asp:Button ID="btConfirm" runat="server" OnClick="btConfirm_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
