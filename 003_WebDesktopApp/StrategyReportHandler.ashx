<%@ WebHandler Language="C#" Class="WebDesktopApp.StrategyReportHandler" %>
