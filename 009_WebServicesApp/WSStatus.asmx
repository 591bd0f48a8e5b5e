<%@ WebService Language="C#" Class="WS_Status" %>
