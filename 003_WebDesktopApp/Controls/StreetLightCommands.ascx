<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_StreetLightCommands" %>
<asp:Label ID="_lblStreetLightID" runat="server" />
