<%@ WebHandler Language="C#" Class="WebDesktopApp.ServiceRequestsHandler" %>
