<%@ WebHandler Language="C#" Class="WebDesktopApp.EventSituationsSelectorHandler" %>
