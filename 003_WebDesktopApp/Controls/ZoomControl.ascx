<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_ZoomControl" %>
<div id="zoomControl"></div>
