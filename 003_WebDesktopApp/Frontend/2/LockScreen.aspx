<%@ Page Language="C#" AutoEventWireup="true" Inherits="Omnia2_frameworks_omnia_desktop_LockScreen" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="DefaultScriptManager" runat="server" EnablePageMethods="true" />
        <div id="header" runat="server">
            <asp:Image ID="CustomLogo" runat="server" Visible="false" />
            <a id="lnkSystem" runat="server"></a>
            <a id="lnkVersion" runat="server"></a>
            <div id="pnlWelcomeMessage" runat="server"></div>
        </div>
        <div id="pnlDashboard" runat="server">
            <ul id="pnlDashboardItems" runat="server"></ul>
        </div>
        <div id="pnlLogin" runat="server">
            <div id="pnlLoginWelcomeMessage" runat="server"></div>
            <div id="loggedUser" runat="server"></div>
            <div id="pnlErrorContainer" runat="server"><span id="pnlError" runat="server"></span></div>
            <label id="lblLanguage" runat="server"></label>
            <asp:DropDownList ID="_languageList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="changeLanguage" />
            <div id="pnlUsername" runat="server">
                <label id="lblUsername" runat="server"></label>
                <input type="text" id="txtUsername" runat="server" />
            </div>
            <div id="pnlPassword" runat="server">
                <label id="lblPassword" runat="server"></label>
                <input type="password" id="txtPassword" runat="server" />
                <div id="passErrorContainer" runat="server"><span id="Span1" runat="server"></span></div>
            </div>
            <label id="lblDomain" runat="server"></label>
            <asp:DropDownList ID="_domainList" runat="server" />
            <input type="button" id="btnLogin" runat="server" />
            <input type="button" id="btnLogout" runat="server" value="Logout" />
        </div>
    </form>
</body>
</html>
