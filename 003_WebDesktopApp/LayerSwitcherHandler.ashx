<%@ WebHandler Language="C#" Class="WebDesktopApp.LayerSwitcherHandler" %>
