<%@ WebHandler Language="C#" Class="WebDesktopApp.UIHandler" %>
