<%@ WebHandler Language="C#" Class="WebDesktopApp.BusTrackingHandler" %>
