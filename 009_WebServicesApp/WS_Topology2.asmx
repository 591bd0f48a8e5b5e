<%@ WebService Language="C#" Class="WS_Topology2" %>
