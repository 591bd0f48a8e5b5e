<%@ Page Language="C#" AutoEventWireup="true" Inherits="MgFunctions_SetLayerStatus" %>
