<%@ WebHandler Language="C#" Class="WebDesktopApp.ObjectContextActions" %>
