<%@ Application Language="C#" Inherits="WebDesktopApp.Global" %>
