/*
 * Passes notification template actions from the browser to the template configurator web service.
 * The "request" value picks the action: listing, adding, editing and deleting templates, fetching
 * lookup lists for the add form, and saving or loading icons and audio. Each case fills one result
 * string. It is written as UTF-8 JSON content and the response is then ended. An unmatched action,
 * a missing parameter or a null payload leaves the body empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;

namespace WebDesktopApp
{
    public class NotificationTemplateConfiguratorHandler : OmniaBaseHandler
    {
        public override void ProcessRequest(HttpContext context)
        {
            // Read-only actions use this shared client. The write and load cases create their own
            // client instance.
            WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator client = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
            WS_NotificationTemplateConfigurator.NewNotificationTemplateDTO notificationDTO = new WS_NotificationTemplateConfigurator.NewNotificationTemplateDTO();

            base.ProcessRequest(context);

            string result = string.Empty;
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = System.Text.Encoding.UTF8;
            
            // A missing "request" value makes ToString throw before anything is written.
            var action = context.Request["request"].ToString();

            switch (action)
            {
                case "getTemplateList":
                    result = Newtonsoft.Json.JsonConvert.SerializeObject(client.GetTemplateList());
                    break;
                case "saveNewTemplate"://Lưu bản ghi mới
                    // The payload is taken only from posted form data. createdBy is always
                    // replaced with the session user's username, so any value sent by the client
                    // is ignored.
                    if (context.Request.Form["data"] != null)
                    {
                        try
                        {
                            notificationDTO = Newtonsoft.Json.JsonConvert.DeserializeObject<WS_NotificationTemplateConfigurator.NewNotificationTemplateDTO>(context.Request.Form["data"]);

                            string currentUserName = ((WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"])._strUsername;
                            notificationDTO.createdBy = currentUserName;
                           
                            var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                            result = Newtonsoft.Json.JsonConvert.SerializeObject(templateClient.AddNewTemplate(notificationDTO));
                        }
                        catch (Exception e)
                        {
                            // Failures are rethrown as a plain Exception that carries only the
                            // original message.
                            throw new Exception(e.Message);
                        }
                    }
                    break;
                case "getAddTemplate"://Để lấy dữ liệu cho add form 
                    var contextCode = "";
                    // Each contextcode returns a lookup list that the service already supplies as
                    // a string, so it is written without re-serializing. An unknown or missing
                    // contextcode leaves the body empty.
                    if (context.Request["contextcode"] != null)
                    {
                        contextCode = context.Request["contextcode"];
                        switch (contextCode)
                        {
                            case "getSituationTypes":
                                result = client.GetSituationTypes();
                                break;
                            case "getSubSituation":
                                result = client.GetSubSituationTypes();
                                break;
                            case "getStructureIcons":
                                // The same GetIcons call serves both icon lists. The scope value
                                // decides whether template or action icons come back.
                                result = client.GetIcons(WS_NotificationTemplateConfigurator.NotificationManagerScope.TEMPLATE);
                                break;
                            case "getActionIcons":
                                result = client.GetIcons(WS_NotificationTemplateConfigurator.NotificationManagerScope.ACTION);
                                break;
                            case "getNotificationTypes":
                                result = client.GetNotificationTypes();
                                break;
                            case "getAudio":
                                result = client.GetAudio();
                                break;
                            case "getActionsTemplate":
                                result = client.GetActionsTemplate();
                                break;
                            case "getRecipientTypeUsers":
                                result = client.GetRecipientTypeUsers();
                                break;
                            case "getRecipientTypeGroups":
                                result = client.GetRecipientTypeGroups();
                                break;
                            case "getNotificationPriorities":
                                result = client.GetNotificationPriorities();
                                break;
                            case "getAcknowledgeTypes":
                                result = client.GetAcknowledgeTypes();
                                break;
                            case "getParameterTypes":
                                result = client.GetParameterTypes();
                                break;
                            case "getParameterAlarms":
                                result = client.getParameterAlarms();
                                break;
                            case "getParameterSubtypes":
                                result = client.GetParameterSubtypes();
                                break;
                            case "getParameterSource":
                                result = client.getParameterSource();
                                break;
                            case "getParameterSeverity":
                                result = client.getParameterSeverity();
                                break;
                        }
                    }
                    break;
                case "getSelectTemplate":
                    if (context.Request["templateId"] != null)
                    {
                        // templateId is passed to the service as the raw string, without parsing.
                        result = Newtonsoft.Json.JsonConvert.SerializeObject(client.GetSelectedTemplate(context.Request["templateId"]));
                    }
                    break;
                case "editTemplate":
                    if (context.Request.Form["data"] != null)
                    {
                        var _notificationDTO = Newtonsoft.Json.JsonConvert.DeserializeObject<WS_NotificationTemplateConfigurator.NewNotificationTemplateDTO>(context.Request["data"]);
                        var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                        result = Newtonsoft.Json.JsonConvert.SerializeObject(templateClient.EditTemplate(_notificationDTO));
                    }
                    break;
                case "deleteTemplate"://xóa template
                    if (context.Request["data"] != null)
                    {
                        try
                        {
                            var notificationId = context.Request["data"];
                            var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                            // The single id is passed through as a string, and the service result
                            // is written as its ToString text.
                            result = templateClient.DeleteTemplate(notificationId).ToString();
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message);
                        }
                    }
                    break;
                case "deleteMultiRowsTemplate":
                    if (context.Request["data"] != null)
                    {
                        // Splits a comma list such as "4, 7,12" into 4, 7 and 12, allowing spaces
                        // around each number. An empty entry, as in a trailing comma "4,7,", or a
                        // non-numeric entry throws FormatException.
                        int[] notificationIds = context.Request["data"].Split(',').Select(n => Convert.ToInt32(n)).ToArray();
                        var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                        result = templateClient.DeleteMultiTemplate(notificationIds).ToString();
                    }
                    break;
                case "saveIcon":
                    if (context.Request["data"] != null)
                    {
                        // A JSON payload of "null" deserializes to null, which skips the save and
                        // leaves the body empty.
                        var notificationIcon = Newtonsoft.Json.JsonConvert.DeserializeObject<WS_NotificationTemplateConfigurator.TemplateIcon>(context.Request["data"]);
                        if (notificationIcon != null)
                        {
                            var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                            result = templateClient.SaveIcon(notificationIcon).ToString();
                        }
                    }
                    break;
                case "saveAudio":
                    if (context.Request["data"] != null)
                    {
                        // Same handling as saveIcon: a null audio object is not sent to the
                        // service.
                        var audio = Newtonsoft.Json.JsonConvert.DeserializeObject<WS_NotificationTemplateConfigurator.TemplateAudio>(context.Request["data"]);
                        if (audio != null)
                        {
                            var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                            result = templateClient.SaveAudio(audio).ToString();
                        }
                    }
                    break;
                case "loadImage":
                    if (context.Request["data"] != null)
                    {
                        // A non-numeric id makes Convert.ToInt32 throw. The image data from the
                        // service is written exactly as returned.
                        int? id = Convert.ToInt32(context.Request["data"]);
                        if (id.HasValue)
                        {
                            var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                            result = templateClient.LoadImage(id.Value);
                        }
                    }
                    break;
                case "loadAudio":
                    if (context.Request["data"] != null)
                    {
                        // Same parsing as loadImage. The audio data from the service is written as
                        // returned.
                        int? id = Convert.ToInt32(context.Request["data"]);
                        if (id.HasValue)
                        {
                            var templateClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator();
                            result = templateClient.LoadAudio(id.Value);
                        }
                    }
                    break;
            }
            // The result is written even when it is empty. End then stops any further processing
            // of the request.
            context.Response.Write(result);

            context.Response.End();
        }
    }
}
