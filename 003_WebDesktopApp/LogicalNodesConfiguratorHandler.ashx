<%@ WebHandler Language="C#" Class="WebDesktopApp.LogicalNodesConfiguratorHandler" %>
