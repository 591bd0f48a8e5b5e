<%@ WebHandler Language="C#" Class="WebDesktopApp.SCATSPhasesHandler" %>
