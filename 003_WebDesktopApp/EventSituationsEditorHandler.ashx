<%@ WebHandler Language="C#" Class="WebDesktopApp.EventSituationsEditorHandler" %>
