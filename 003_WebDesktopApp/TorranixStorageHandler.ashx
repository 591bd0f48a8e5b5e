<%@ WebHandler Language="C#" Class="TorranixStorageHandler" %>
