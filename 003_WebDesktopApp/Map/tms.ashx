<%@ WebHandler Language="C#" Class="WebDesktopApp.tms" %>
