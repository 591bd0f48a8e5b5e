<%@ WebHandler Language="C#" Class="WebDesktopApp.TrafficScenariosHandler" %>
