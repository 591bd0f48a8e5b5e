<%@ WebHandler Language="C#" Class="WebDesktopApp.NotificationSideBarHandler" %>
