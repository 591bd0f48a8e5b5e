<%@ WebHandler Language="C#" Class="WebDesktopApp.MapViewHandler" %>
