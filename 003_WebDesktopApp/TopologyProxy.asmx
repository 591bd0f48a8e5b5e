<%@ WebService Language="C#" Class="TopologyProxy" %>
