<%@ WebHandler Language="C#" Class="WebDesktopApp.CameraPlayer" %>
