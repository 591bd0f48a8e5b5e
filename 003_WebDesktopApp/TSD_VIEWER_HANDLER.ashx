<%@ WebHandler Language="C#" Class="WebDesktopApp.TSDViewerHandler" %>
