<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_MoveIntersectionObject" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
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
                <asp:Label ID="lbInfo" runat="server" />
                <asp:Panel ID="pnMoveObject" runat="server">
                    <table>
                        <tr>
                            <td></td>
                            <td><asp:ImageButton ID="btUp" runat="server" CommandArgument="1" OnClick="Arrow_Click" AlternateText="^" /></td>
                            <td></td>
                        </tr>
                        <tr>
                            <td><asp:ImageButton ID="btLeft" runat="server" CommandArgument="4" OnClick="Arrow_Click" AlternateText="&lt;" /></td>
                            <td><asp:TextBox ID="slMove" runat="server" AutoPostBack="true" OnTextChanged="slMove_TextChanged" />
                                <ajaxToolkit:SliderExtender ID="slMoveExtender" runat="server" TargetControlID="slMove" /></td>
                            <td><asp:ImageButton ID="btRight" runat="server" CommandArgument="2" OnClick="Arrow_Click" AlternateText="&gt;" /></td>
                        </tr>
                        <tr>
                            <td></td>
                            <td><asp:ImageButton ID="btDown" runat="server" CommandArgument="3" OnClick="Arrow_Click" AlternateText="v" /></td>
                            <td></td>
                        </tr>
                    </table>
                    <table id="tbRotator" runat="server">
                        <tr>
                            <td><asp:ImageButton ID="btRotateLeft" runat="server" CommandArgument="1" OnClick="Rotate_Click" AlternateText="-" /></td>
                            <td><asp:TextBox ID="slRotate" runat="server" AutoPostBack="true" OnTextChanged="slRotate_TextChanged" />
                                <ajaxToolkit:SliderExtender ID="slRotateExtender" runat="server" TargetControlID="slRotate" Minimum="-180" Maximum="180" /></td>
                            <td><asp:ImageButton ID="btRotateRight" runat="server" CommandArgument="2" OnClick="Rotate_Click" AlternateText="+" /></td>
                        </tr>
                    </table>
                    <table>
                        <tr>
                            <td><asp:TextBox ID="_tbWidth" runat="server" AutoPostBack="true" OnTextChanged="_tbWidth_TextChanged" /></td>
                            <td><asp:TextBox ID="_tbWidthPercent" runat="server" AutoPostBack="true" OnTextChanged="_tbWidthPercent_TextChanged" /><asp:Label ID="_lbWidth" runat="server" Text="%" /></td>
                        </tr>
                        <tr>
                            <td><asp:TextBox ID="_tbHeight" runat="server" AutoPostBack="true" OnTextChanged="_tbHeight_TextChanged" /></td>
                            <td><asp:TextBox ID="_tbHeightPercent" runat="server" AutoPostBack="true" OnTextChanged="_tbHeightPercent_TextChanged" /><asp:Label ID="_lbHeight" runat="server" Text="%" /></td>
                        </tr>
                    </table>
                    <asp:CheckBox ID="_chApplyToAll" runat="server" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
