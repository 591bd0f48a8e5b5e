<%@ WebHandler Language="C#" Class="WebDesktopApp.Synoptic24HoursHandler" %>
