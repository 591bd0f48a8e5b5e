/*
 * Shapes a list of notification templates for display as a total Count plus one summary row per
 * template.
 */
using System.Collections.Generic;
using System.Web;

namespace WebServicesApp.Classes
{
    public class NotificationTemplateConfiguratorDTO
    {
        /// <summary>
        /// Count is set independently of list, so nothing makes it equal list.Count.
        /// </summary>
        public int Count { get; set; }
        public List<NotificationTemplateConfiguratorList> list { get; set; }
    }

    public class NotificationTemplateConfiguratorList
    {
        public int templateId { get; set; }
        public string templateName { get; set; }
        public int situationTypeId { get; set; }
        public string situation { get; set; }
        public int subSituationTypeId { get; set; }
        public string subSituation { get; set; }
        public string notificationType { get; set; }
        public string priority { get; set; }
    }
}
