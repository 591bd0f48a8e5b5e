<%@ WebService Language="C#" Class="WS_PublicTransport" %>
