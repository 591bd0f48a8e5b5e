<%@ WebHandler Language="C#" Class="WebDesktopApp.EventModelEditorHandler" %>
