<%@ WebHandler Language="C#" Class="WebDesktopApp.ServerTimeHandler" %>
