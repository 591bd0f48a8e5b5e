<%@ WebHandler Language="C#" Class="WebDesktopApp.EventOverviewHandler" %>
