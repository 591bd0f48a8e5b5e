<%@ WebHandler Language="C#" Class="WebDesktopApp.Applications" %>
