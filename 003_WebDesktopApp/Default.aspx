<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" %>
<%@ Register Src="~/Controls/UserMemo.ascx" TagName="UserMemo" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="DefaultScriptManager" runat="server" EnablePageMethods="true" OnAsyncPostBackError="DefaultScriptManager_AsyncPostBackError" />
        <asp:TextBox ID="txtContentNotifier" runat="server" style="display:none" />
        <div id="header">
            <img id="applicationLogo" runat="server" alt="OMNIA" />
            <asp:Image ID="CustomLogo" runat="server" Visible="false" />
            <span id="lblSystem" runat="server"></span>
            <span id="lblVersion" runat="server"></span>
            <asp:LinkButton ID="lblWelcomeUser" runat="server" />
        </div>
        <asp:ObjectDataSource ID="MenuIconDataSource" runat="server" TypeName="DesktopManager" SelectMethod="GetMenuIconsByUserId" OnSelecting="MenuIconDataSource_Selecting">
            <SelectParameters>
                <asp:Parameter Name="session" Type="Object" />
                <asp:Parameter Name="userId" Type="Int32" />
                <asp:Parameter Name="integratedview" Type="Boolean" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:Repeater ID="MenuIconRepeater" runat="server" DataSourceID="MenuIconDataSource">
            <ItemTemplate>
                <div class="<%# Eval("IconClass") %>" title="<%# Eval("Title") %>" onclick="<%# Eval("OnClick") %>"><span class="<%# Eval("LabelClass") %>"><%# Eval("Text") %></span></div>
            </ItemTemplate>
        </asp:Repeater>
        <asp:UpdatePanel ID="pnlMemo" runat="server" UpdateMode="Conditional">
            <ContentTemplate>
                <uc:UserMemo ID="userMemo" runat="server" />
                <asp:LinkButton ID="btnUpdateMemo" runat="server" OnClick="btnUpdateMemo_Click" style="display:none" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <div id="KeepAlive" runat="server"></div>
        <div id="userrightspanel" runat="server"></div>
    </form>
</body>
</html>
