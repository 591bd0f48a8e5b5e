<%@ WebHandler Language="C#" Class="WebDesktopApp.ForceStatusHandler" %>
