<%@ WebHandler Language="C#" Class="WebDesktopApp.SimulationOverviewHandler" %>
