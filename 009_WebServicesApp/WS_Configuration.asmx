<%@ WebService Language="C#" Class="WS_Configuration" %>
