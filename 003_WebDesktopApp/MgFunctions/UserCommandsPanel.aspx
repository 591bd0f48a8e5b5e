<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_UserCommandsPanel" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<%@ Register Src="~/Controls/ControllerCommands.ascx" TagPrefix="omnia" TagName="ControllerCommands" %>
<%@ Register Src="~/Controls/RoadsideUnitCommands.ascx" TagPrefix="omnia" TagName="RoadsideUnitCommands" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="OmniaScriptManager" runat="server" EnablePageMethods="true" />
        <asp:UpdatePanel ID="_upCommandPanel" runat="server">
            <ContentTemplate>
                <div id="UserCommandsPanel" runat="server">
                    <asp:Panel ID="_pError" runat="server" Visible="false">
                        <asp:Label ID="_lError" runat="server" CssClass="error" />
                    </asp:Panel>
                    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
                        <ajaxToolkit:TabPanel ID="TabPanelController" runat="server" HeaderText="TLC" Visible="false">
                            <ContentTemplate>
                                <omnia:ControllerCommands ID="_controllerCmd" runat="server" />
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                        <ajaxToolkit:TabPanel ID="TabPanelRoadSideUnit" runat="server" HeaderText="RSU" Visible="false">
                            <ContentTemplate>
                                <omnia:RoadsideUnitCommands ID="_rsuCmd" runat="server" />
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                    </ajaxToolkit:TabContainer>
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
