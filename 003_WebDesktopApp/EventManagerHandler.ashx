<%@ WebHandler Language="C#" Class="WebDesktopApp.EventManagerHandler" %>
