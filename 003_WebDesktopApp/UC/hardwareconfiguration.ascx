<%@ Control Language="C#" AutoEventWireup="true" Inherits="UC_hardwareconfiguration" %>
