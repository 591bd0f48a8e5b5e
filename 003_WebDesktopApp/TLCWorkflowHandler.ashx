<%@ WebHandler Language="C#" Class="WebDesktopApp.TlcWorkflowHandler" %>
