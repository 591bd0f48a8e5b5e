<%@ WebHandler Language="C#" Class="WebDesktopApp.EmergencyPanelHandler" %>
