<%@ WebHandler Language="C#" Class="WebDesktopApp.Mobile" %>
