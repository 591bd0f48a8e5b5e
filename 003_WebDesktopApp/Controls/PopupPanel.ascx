<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_PopupPanel" %>
<div id="<%= panelId %>" title="<%= Title %>">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="EventType" runat="server" />
            <asp:HiddenField ID="RetValue" runat="server" />
            <asp:LinkButton ID="BtnUpdate" runat="server" OnClick="BtnUpdate_Click" style="display:none" />
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
