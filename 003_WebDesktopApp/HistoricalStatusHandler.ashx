<%@ WebHandler Language="C#" Class="WebDesktopApp.HistoricalStatusHandler" %>
