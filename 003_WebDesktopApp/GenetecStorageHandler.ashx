<%@ WebHandler Language="C#" Class="WebDesktopApp.GenetecStorageHandler" %>
