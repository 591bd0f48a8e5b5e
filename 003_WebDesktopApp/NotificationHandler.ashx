<%@ WebHandler Language="C#" Class="WebDesktopApp.NotificationHandler" %>
