<%@ WebHandler Language="C#" Class="WebDesktopApp.DmsLibraryMessagesHandler" %>
