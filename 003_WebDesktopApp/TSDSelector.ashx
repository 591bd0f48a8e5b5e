<%@ WebHandler Language="C#" Class="WebDesktopApp.TSDSelectorHandler" %>
