<%@ WebHandler Language="C#" Class="WebDesktopApp.GetMapGuideBackgroundTiles" %>
