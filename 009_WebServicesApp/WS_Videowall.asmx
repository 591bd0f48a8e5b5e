<%@ WebService Language="C#" Class="WS_Videowall" %>
