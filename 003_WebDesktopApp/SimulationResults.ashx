<%@ WebHandler Language="C#" Class="WebDesktopApp.SimulationResultsHandler" %>
