<%@ WebHandler Language="C#" Class="WebDesktopApp.LogbookHandler" %>
