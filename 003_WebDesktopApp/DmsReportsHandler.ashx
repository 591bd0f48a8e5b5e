<%@ WebHandler Language="C#" Class="WebDesktopApp.DmsReportHandler" %>
