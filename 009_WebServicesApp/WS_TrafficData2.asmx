<%@ WebService Language="C#" Class="WS_TrafficData2" %>
