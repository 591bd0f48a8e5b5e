<%@ Control Language="C#" AutoEventWireup="true" Inherits="UC_eventtypes" %>
<%@ Register TagPrefix="ext" Namespace="ExtComponents" Assembly="WebDesktopApp" %>
<ext:ExtPanelControl ID="westPanel" runat="server" />
<ext:ExtPanelControl ID="mainTabPanel" runat="server" XType="tabpanel" />
