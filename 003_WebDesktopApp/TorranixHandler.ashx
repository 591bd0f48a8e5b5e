<%@ WebHandler Language="C#" Class="WebDesktopApp.Torranix.TorranixHandler" %>
