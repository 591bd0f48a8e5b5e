<%@ WebService Language="C#" Class="WS_UC_Requests" %>
