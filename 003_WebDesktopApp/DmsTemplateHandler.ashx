<%@ WebHandler Language="C#" Class="WebDesktopApp.DmsTemplateHandler" %>
