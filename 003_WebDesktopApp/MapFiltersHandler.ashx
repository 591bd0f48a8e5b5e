<%@ WebHandler Language="C#" Class="WebDesktopApp.MapFiltersHandler" %>
