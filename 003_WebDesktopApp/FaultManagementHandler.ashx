<%@ WebHandler Language="C#" Class="WebDesktopApp.FaultManagementHandler" %>
