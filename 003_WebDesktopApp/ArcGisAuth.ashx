<%@ WebHandler Language="C#" Class="WebDesktopApp.ArcGisAuth" %>
