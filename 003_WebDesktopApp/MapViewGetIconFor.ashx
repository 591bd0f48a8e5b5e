<%@ WebHandler Language="C#" Class="WebDesktopApp.MapViewGetIconFor" %>
