<%@ WebService Language="C#" Class="WebServicesApp.WS_Events" %>
