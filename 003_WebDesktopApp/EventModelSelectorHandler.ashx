<%@ WebHandler Language="C#" Class="WebDesktopApp.EventModelSelectorHandler" %>
