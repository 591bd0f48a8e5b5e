<%@ WebHandler Language="C#" Class="WebDesktopApp.CorridorSelectorHandler" %>
