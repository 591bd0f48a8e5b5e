<%@ WebHandler Language="C#" Class="WebDesktopApp.osm" %>
