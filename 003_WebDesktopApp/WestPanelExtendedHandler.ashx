<%@ WebHandler Language="C#" Class="WebDesktopApp.WestPanelExtendedHandler" %>
