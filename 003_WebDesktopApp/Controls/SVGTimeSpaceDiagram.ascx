<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_SVGTimeSpaceDiagram" %>
<% if (SvgFilename.Length > 0) { %><object id="svgTimeSpaceDiagram" type="image/svg+xml" data="<%= ResolveUrl(SvgFilename) %>?t=<%= DateTime.Now.Ticks %>"></object><% } %>
