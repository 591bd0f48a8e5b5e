<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_Map" %>
<div id="map"></div>
