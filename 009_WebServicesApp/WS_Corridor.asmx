<%@ WebService Language="C#" Class="WS_Corridor" %>
