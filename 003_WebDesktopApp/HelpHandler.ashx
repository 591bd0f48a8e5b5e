<%@ WebHandler Language="C#" Class="WebDesktopApp.HelpHandler" %>
