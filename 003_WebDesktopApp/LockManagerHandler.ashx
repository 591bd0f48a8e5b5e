<%@ WebHandler Language="C#" Class="WebDesktopApp.LockManagerHandler" %>
