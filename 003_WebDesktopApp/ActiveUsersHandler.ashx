<%@ WebHandler Language="C#" Class="WebDesktopApp.ActiveUsersHandler" %>
