<%@ WebHandler Language="C#" Class="WebDesktopApp.OmniaCluster" %>
