<%@ WebService Language="C#" Class="WS_DataExport" %>
