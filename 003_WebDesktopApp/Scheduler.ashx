<%@ WebHandler Language="C#" Class="WebDesktopApp.SchedulerHandler" %>
