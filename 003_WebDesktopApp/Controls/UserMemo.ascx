<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_UserMemo" %>
<asp:Label ID="lblType" runat="server" Text="Recent" />
<table>
    <asp:Repeater ID="recentItems" runat="server">
        <ItemTemplate>
            <tr><td id="lnbItemContainer" runat="server"><span id="lnbItemicon" runat="server" class="icon"></span><asp:LinkButton ID="lnbItem" runat="server" /></td></tr>
        </ItemTemplate>
    </asp:Repeater>
</table>
<asp:Label ID="Label1" runat="server" Text="Favorites" />
<table>
    <asp:Repeater ID="favoriteItems" runat="server">
        <ItemTemplate>
            <tr><td id="lnbItemContainer" runat="server"><span id="lnbItemicon" runat="server" class="icon"></span><asp:LinkButton ID="lnbItem" runat="server" /></td></tr>
        </ItemTemplate>
    </asp:Repeater>
</table>
<div style="display:none">
    <asp:TextBox ID="fldURL" runat="server" />
    <asp:TextBox ID="fldType" runat="server" />
    <asp:TextBox ID="fldTitle" runat="server" />
    <asp:TextBox ID="fldAction" runat="server" />
</div>
