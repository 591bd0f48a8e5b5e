<%@ WebService Language="C#" Class="WS_LogManager" %>
