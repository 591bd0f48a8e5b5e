<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_AppletCtrl" %>
<div id="appletContainer" style="display:none" data-arguments="<%: Arguments %>" data-server="<%: ServerIpAddress %>" data-tcpport="<%= ServerTcpPort %>" data-wsport="<%= ServerWSPort %>"></div>
