<%@ WebService Language="C#" Class="Omnia.WebServices.WS_TimeSpaceDiagram" %>
