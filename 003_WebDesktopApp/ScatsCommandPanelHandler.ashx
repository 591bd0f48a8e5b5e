<%@ WebHandler Language="C#" Class="WebDesktopApp.ScatsCommandPanelHandler" %>
