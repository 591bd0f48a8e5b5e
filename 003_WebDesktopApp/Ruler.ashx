<%@ WebHandler Language="C#" Class="WebDesktopApp.RulerHandler" %>
