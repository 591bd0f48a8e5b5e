<%@ WebHandler Language="C#" Class="WebDesktopApp.IconGenerator" %>
