<%@ Control Language="C#" AutoEventWireup="true" Inherits="UC_eventsstatus_impgen" %>
