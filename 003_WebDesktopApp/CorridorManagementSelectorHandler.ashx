<%@ WebHandler Language="C#" Class="WebDesktopApp.CorridorManagementSelectorHandler" %>
