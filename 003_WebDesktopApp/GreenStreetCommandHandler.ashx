<%@ WebHandler Language="C#" Class="WebDesktopApp.GreenStreetCommandHandler" %>
