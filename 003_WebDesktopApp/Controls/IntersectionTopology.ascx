<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_IntersectionTopology" %>
<div id="intersectionTopologyTree"></div>
