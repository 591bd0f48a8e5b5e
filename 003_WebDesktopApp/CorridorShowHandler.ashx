<%@ WebHandler Language="C#" Class="WebDesktopApp.CorridorShowHandler" %>
