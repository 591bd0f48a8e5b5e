<%@ WebHandler Language="C#" Class="WebDesktopApp.EventAttributeEditorHandler" %>
