<%@ WebHandler Language="C#" Class="WebDesktopApp.NotificationTemplateConfiguratorHandler" %>
