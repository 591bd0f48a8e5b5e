<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="UserInfo" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <div id="loginInfo">
        <p><asp:Localize ID="lblUserName" runat="server" />: <%= UserName %></p>
        <p><asp:Localize ID="lblUserFullName" runat="server" />: <%= UserFullName %></p>
        <p><asp:Localize ID="lblEMail" runat="server" />: <%= EMail %></p>
        <p><asp:Localize ID="lblLastLogin" runat="server" />: <%= LastLogin %></p>
        <p><asp:Localize ID="lblLoginCount" runat="server" />: <%= LoginCount %></p>
    </div>
    <div id="changePassword">
        <asp:UpdatePanel ID="UpdatePanelPassword" runat="server">
            <ContentTemplate>
                <p><asp:Localize ID="lblNewPassword" runat="server" /> <asp:TextBox ID="txtNewPassword" runat="server" TextMode="Password" /></p>
                <p><asp:Localize ID="lblRetypePassword" runat="server" /> <asp:TextBox ID="txtRetypePassword" runat="server" TextMode="Password" /></p>
                <asp:Panel ID="pnlMessage" runat="server"><asp:Label ID="lblMessage" runat="server" /></asp:Panel>
                <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="panelRoles">
        <div id="pnlRoles" runat="server">
            <p><%= UserRoles %></p>
            <asp:Repeater ID="rptRoles" runat="server">
                <ItemTemplate><p><%# Eval("AreaTypeTranslated") %></p></ItemTemplate>
            </asp:Repeater>
        </div>
    </div>
    <div id="panelPreferences">
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <p><asp:Localize ID="lblFileExport" runat="server" />
                    <asp:DropDownList ID="ddlFileExport" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFileExport_SelectedIndexChanged">
                        <asp:ListItem Value="1" />
                        <asp:ListItem Value="2" />
                    </asp:DropDownList></p>
                <asp:Panel ID="pnlMessagePreferences" runat="server"><asp:Label ID="lblMessagePreferences" runat="server" /></asp:Panel>
                <asp:Button ID="btnSavePreferences" runat="server" OnClick="btnSavePreferences_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</asp:Content>
