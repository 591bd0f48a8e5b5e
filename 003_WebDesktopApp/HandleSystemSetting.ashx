<%@ WebHandler Language="C#" Class="WebDesktopApp.SystemSettingsHandler" %>
