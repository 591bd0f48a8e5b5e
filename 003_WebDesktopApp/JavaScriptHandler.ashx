<%@ WebHandler Language="C#" Class="WebDesktopApp.JavaScriptHandler" %>
