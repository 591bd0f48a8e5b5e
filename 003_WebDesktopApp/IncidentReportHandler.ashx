<%@ WebHandler Language="C#" Class="WebDesktopApp.IncidentReportHandler" %>
