<%@ WebHandler Language="C#" Class="WebDesktopApp.ToolbarHandler" %>
