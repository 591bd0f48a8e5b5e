<%@ Page Language="C#" MasterPageFile="~/OMNIA.master" AutoEventWireup="true" Inherits="LogManagerOmnia" %>
<%@ Register Src="~/Controls/WestPanelExtended.ascx" TagName="WestPanelExtended" TagPrefix="uc" %>
<%@ Register TagPrefix="ajaxToolkit" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <uc:WestPanelExtended ID="_westPanel" runat="server" />
    <asp:UpdatePanel ID="_upMenu" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:Label ID="_tlcLabel" runat="server" />
            <asp:Panel ID="panelButtons" runat="server">
                <asp:Label ID="lblAddLog" runat="server" Text="Add log" />
                <asp:Label ID="lblModifyLog" runat="server" Text="Modify log" />
                <asp:Label ID="lblDelLog" runat="server" Text="Delete log" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="_upPanel" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:HiddenField ID="_hSelectedValue" runat="server" Value="-1" />
            <asp:HiddenField ID="_hControllerId" runat="server" />
            <asp:LinkButton ID="_btnRefreshPage" runat="server" OnClick="_btnRefreshPage_Click" />
            <asp:LinkButton ID="_btnShowLogs" runat="server" OnClick="_btnShowLogs_Click" />
            <asp:LinkButton ID="_btnRemoveLogs" runat="server" OnClick="_btnRemoveLogs_Click" />
            <asp:LinkButton ID="_btnAddLog" runat="server" OnClick="_btnAddLog_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="_upConfig" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:Panel ID="pnlConfig" runat="server" Visible="false">
                <asp:HiddenField ID="hdSelectedLog" runat="server" Value="0" />
                <asp:Label ID="labelDescription" runat="server" AssociatedControlID="txtDescription" Text="Description" />
                <asp:TextBox ID="txtDescription" runat="server" />
                <asp:CheckBox ID="chkSignalGroups" runat="server" /><asp:Label ID="lblSignalGroups" runat="server" Text="Signal groups" />
                <asp:CheckBox ID="chkDetectors" runat="server" /><asp:Label ID="lblDetectors" runat="server" Text="Detectors" />
                <asp:CheckBox ID="chkInputs" runat="server" /><asp:Label ID="lblInputs" runat="server" Text="Inputs" />
                <asp:Label ID="labelAddInput" runat="server" AssociatedControlID="txtAddInput" Text="Add input" />
                <asp:TextBox ID="txtAddInput" runat="server" />
                <asp:LinkButton ID="_btnAddInput" runat="server" Text="+" ValidationGroup="input" />
                <asp:RegularExpressionValidator ID="revAddInput" runat="server" ControlToValidate="txtAddInput" ValidationExpression="\d+(-\d+)?" ValidationGroup="input" Text="*" />
                <asp:CustomValidator ID="cvAddInput" runat="server" ValidationGroup="input" />
                <asp:Label ID="labelInputs" runat="server" Text="Inputs" />
                <asp:HiddenField ID="hdInputsCount" runat="server" />
                <asp:DataGrid ID="_dgInputs" runat="server" AutoGenerateColumns="false" ShowHeader="false">
                    <Columns>
                        <asp:BoundColumn DataField="Input" />
                        <asp:TemplateColumn>
                            <ItemTemplate><asp:LinkButton runat="server" CommandName="Delete" CommandArgument='<%# Eval("Input") %>' Text="x" /></ItemTemplate>
                        </asp:TemplateColumn>
                    </Columns>
                </asp:DataGrid>
                <asp:CheckBox ID="chkOutputs" runat="server" /><asp:Label ID="lblOutputs" runat="server" Text="Outputs" />
                <asp:Label ID="labelAddOutput" runat="server" AssociatedControlID="txtAddOUtput" Text="Add output" />
                <asp:TextBox ID="txtAddOUtput" runat="server" />
                <asp:LinkButton ID="_btnAddOutput" runat="server" Text="+" ValidationGroup="output" />
                <asp:RegularExpressionValidator ID="revAddOutput" runat="server" ControlToValidate="txtAddOUtput" ValidationExpression="\d+(-\d+)?" ValidationGroup="output" Text="*" />
                <asp:CustomValidator ID="cvAddOutput" runat="server" ValidationGroup="output" />
                <asp:Label ID="labelOutputs" runat="server" Text="Outputs" />
                <asp:HiddenField ID="hdOutputCount" runat="server" />
                <asp:DataGrid ID="_dgOutputs" runat="server" AutoGenerateColumns="false" ShowHeader="false">
                    <Columns>
                        <asp:BoundColumn DataField="Output" />
                        <asp:TemplateColumn>
                            <ItemTemplate><asp:LinkButton runat="server" CommandName="Delete" CommandArgument='<%# Eval("Output") %>' Text="x" /></ItemTemplate>
                        </asp:TemplateColumn>
                    </Columns>
                </asp:DataGrid>
                <asp:Label ID="labelSamplePeriod" runat="server" AssociatedControlID="txtSamplePeriod" Text="Sample period" />
                <asp:TextBox ID="txtSamplePeriod" runat="server" />
                <ajaxToolkit:FilteredTextBoxExtender ID="ftbeSamplePeriod" runat="server" TargetControlID="txtSamplePeriod" FilterType="Numbers" />
                <asp:CustomValidator ID="cvSave" runat="server" />
                <asp:ValidationSummary ID="validationSummary" runat="server" />
                <asp:Button ID="_btnSave" runat="server" Text="Save" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
