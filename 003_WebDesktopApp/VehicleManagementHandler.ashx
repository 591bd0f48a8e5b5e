<%@ WebHandler Language="C#" Class="WebDesktopApp.VehicleManagementHandler" %>
