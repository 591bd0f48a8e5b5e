<%@ WebHandler Language="C#" Class="WebDesktopApp.GetMGTiles" %>
