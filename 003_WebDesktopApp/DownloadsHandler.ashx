<%@ WebHandler Language="C#" Class="WebDesktopApp.DownloadsHandler" %>
