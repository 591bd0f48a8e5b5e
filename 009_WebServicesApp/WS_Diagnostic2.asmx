<%@ WebService Language="C#" Class="WS_Diagnostic2" %>
