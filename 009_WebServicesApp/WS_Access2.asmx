<%@ WebService Language="C#" Class="WS_Access2" %>
