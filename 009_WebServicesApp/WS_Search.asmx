<%@ WebService Language="C#" Class="WS_Search" %>
