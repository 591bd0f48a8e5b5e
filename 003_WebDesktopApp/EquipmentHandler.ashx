<%@ WebHandler Language="C#" Class="WebDesktopApp.EquipmentHandler" %>
