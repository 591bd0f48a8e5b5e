<%@ WebHandler Language="C#" Class="WebDesktopApp.GroupStatusPageHandler" %>
