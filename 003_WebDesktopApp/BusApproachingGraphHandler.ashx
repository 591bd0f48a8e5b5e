<%@ WebHandler Language="C#" Class="WebDesktopApp.BusApproachingGraphHandler" %>
