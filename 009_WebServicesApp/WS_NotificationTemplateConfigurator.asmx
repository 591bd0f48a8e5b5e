<%@ WebService Language="C#" Class="WebServicesApp.WS_NotificationTemplateConfigurator" %>
