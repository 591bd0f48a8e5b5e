<%@ WebHandler Language="C#" Class="WebDesktopApp.Network" %>
