<%@ WebHandler Language="C#" Class="WebDesktopApp.SystemConfiguratorHandler" %>
