<%@ WebHandler Language="C#" Class="WebDesktopApp.AlarmsHandler" %>
