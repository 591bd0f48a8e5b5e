<%@ WebHandler Language="C#" Class="EventTypeSubTypeHandler" %>
