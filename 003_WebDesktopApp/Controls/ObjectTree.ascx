<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_ObjectTree" %>
<div id="ObjectsTreeDiv"></div>
