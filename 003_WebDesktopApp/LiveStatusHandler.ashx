<%@ WebHandler Language="C#" Class="WebDesktopApp.LiveStatusHandler" %>
