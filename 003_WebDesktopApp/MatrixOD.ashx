<%@ WebHandler Language="C#" Class="WebDesktopApp.MatrixODHandler" %>
