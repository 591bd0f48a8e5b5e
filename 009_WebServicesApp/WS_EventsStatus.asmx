<%@ WebService Language="C#" Class="WS_EventsStatus" %>
