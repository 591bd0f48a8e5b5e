<%@ WebHandler Language="C#" Class="WebDesktopApp.ElectronicSignsDynamicContentHandler" %>
