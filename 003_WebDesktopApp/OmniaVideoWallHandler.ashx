<%@ WebHandler Language="C#" Class="WebDesktopApp.OmniaVideoWallHandler" %>
