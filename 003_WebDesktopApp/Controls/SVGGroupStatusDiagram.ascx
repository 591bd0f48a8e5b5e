<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_SVGGroupStatusDiagram" %>
<asp:UpdatePanel ID="_upDiagram" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <div id="diagramHeader" runat="server" class="diagramHeader">
            <asp:Label ID="lbStartTime" runat="server" />
            <asp:Label ID="lbMiddleTime" runat="server" />
            <asp:Label ID="lbEndTime" runat="server" />
        </div>
        <asp:HiddenField ID="hdStartTimeJS" runat="server" />
        <asp:HiddenField ID="hdEndTimeJS" runat="server" />
        <div id="diagramBox"></div>
        <asp:Button ID="_btnRefreshDiagram" runat="server" style="display:none" OnClick="_btnRefreshDiagram_Click" />
        <asp:Button ID="_btnSwitchMode" runat="server" style="display:none" OnClick="_btnSwitchMode_Click" />
    </ContentTemplate>
</asp:UpdatePanel>
