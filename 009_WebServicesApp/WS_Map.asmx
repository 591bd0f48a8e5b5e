<%@ WebService Language="C#" Class="ZenmeMex_Web.WS_Map" %>
