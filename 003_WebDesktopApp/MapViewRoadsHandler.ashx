<%@ WebHandler Language="C#" Class="WebDesktopApp.MapViewRoadsHandler" %>
