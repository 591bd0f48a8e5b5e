<%@ WebHandler Language="C#" Class="WebDesktopApp.LaneManagementHandler" %>
