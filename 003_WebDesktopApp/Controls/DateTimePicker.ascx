<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_DateTimePicker" %>
<input type="text" id="<%= ClientID %>" name="<%= UniqueID %>" value="<%= Server.HtmlEncode(Text) %>"<%= Enabled ? "" : " disabled=\"disabled\"" %><%= ReadOnly ? " readonly=\"readonly\"" : "" %> />
