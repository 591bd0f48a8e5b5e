<%@ WebHandler Language="C#" Class="WebDesktopApp.EventReportHandler" %>
