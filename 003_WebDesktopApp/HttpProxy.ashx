<%@ WebHandler Language="C#" Class="WebDesktopApp.HttpProxy" %>
