<%@ WebHandler Language="C#" Class="WebDesktopApp.EmergencyReportsHandler" %>
