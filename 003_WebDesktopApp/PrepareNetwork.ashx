<%@ WebHandler Language="C#" Class="WebDesktopApp.PrepareNetwork" %>
