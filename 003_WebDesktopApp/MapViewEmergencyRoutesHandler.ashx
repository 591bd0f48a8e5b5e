<%@ WebHandler Language="C#" Class="WebDesktopApp.MapViewEmergencyRoutesHandler" %>
