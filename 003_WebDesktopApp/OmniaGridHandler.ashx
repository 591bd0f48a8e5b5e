<%@ WebHandler Language="C#" Class="WebDesktopApp.OmniaGridHandler" %>
