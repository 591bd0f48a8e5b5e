<%@ WebService Language="C#" Class="WS_Simulations" %>
