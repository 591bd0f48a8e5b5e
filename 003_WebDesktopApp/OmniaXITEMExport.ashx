<%@ WebHandler Language="C#" Class="WebDesktopApp.OmniaXITEMExport" %>
