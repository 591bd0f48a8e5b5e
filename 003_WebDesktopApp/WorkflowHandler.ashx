<%@ WebHandler Language="C#" Class="WorkflowHandler" %>
