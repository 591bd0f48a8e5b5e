<%@ WebHandler Language="C#" Class="WebDesktopApp.RealTime" %>
