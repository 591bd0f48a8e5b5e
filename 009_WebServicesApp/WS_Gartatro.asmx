<%@ WebService Language="C#" Class="WS_Gartatro" %>
