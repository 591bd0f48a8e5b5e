<%@ WebHandler Language="C#" Class="AssetMonitorHandler" %>
