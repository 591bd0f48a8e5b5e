<%@ WebHandler Language="C#" Class="WebDesktopApp.MapClusterIconGenerator" %>
