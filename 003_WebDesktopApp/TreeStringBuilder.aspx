<%@ Page Language="C#" AutoEventWireup="true" Inherits="TreeStringBuilder" %>
<form id="form2" runat="server"></form>
