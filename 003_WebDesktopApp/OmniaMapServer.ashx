<%@ WebHandler Language="C#" Class="WebDesktopApp.OmniaMapServer" %>
