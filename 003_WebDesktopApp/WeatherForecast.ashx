<%@ WebHandler Language="C#" Class="WebDesktopApp.WeatherForecastHandler" %>
