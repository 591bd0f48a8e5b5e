<%@ WebHandler Language="C#" Class="WebDesktopApp.FileHandler" %>
