<%@ WebHandler Language="C#" Class="WebDesktopApp.TSDEditorHandler" %>
