<%@ WebHandler Language="C#" Class="WebDesktopApp.EmergencyOverviewHandler" %>
