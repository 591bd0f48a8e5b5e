<%@ WebService Language="C#" Class="WS_ServiceRequest" %>
