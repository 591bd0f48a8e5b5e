<%@ WebHandler Language="C#" Class="WebDesktopApp.CorridorEditHandler" %>
