<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_ControllerCommands" %>
<asp:Label ID="_lblControllerID" runat="server" />
