<%@ WebHandler Language="C#" Class="WebDesktopApp.DetailedEastPanelHandler" %>
