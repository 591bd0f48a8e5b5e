/*
 * Plain property bags that carry a notification template's full definition (situation, type, icon,
 * audio, text, escalation settings, recipients, actions and parameters) with no behaviour of their
 * own. NewNotificationTemplateDTO nests lists of RecipientList, Action and Parameter items, so one
 * instance holds a whole template.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace WebServicesApp.Classes
{
    public class NewNotificationTemplateDTO
    {
        public int templateId { get; set; }
        public string templateName { get; set; }
        public int situationTypeId { get; set; }
        public string situation { get; set; }
        public int subSituationTypeId { get; set; }
        public string subSituation { get; set; }
        public int notificationTypeId { get; set; }
        public string notificationType { get; set; }
        /// <summary>
        /// Nullable ints here and below let a missing value stay null instead of defaulting to 0.
        /// </summary>
        public int? iconId { get; set; }
        public string iconName { get; set; }
        public string iconDescription { get; set; }
        public string iconData { get; set; }
        public int? audioId { get; set; }
        public string audioName { get; set; }
        public string audioData { get; set; }
        public string audioDescription { get; set; }
        public string title { get; set; }
        public string subject { get; set; }
        public string body { get; set; }
        public string footer { get; set; }
        public int? duration { get; set; }
        public string actionName { get; set; }
        public string actionDescription { get; set; }
        public string actionUrl { get; set; }
        public string actionIcon { get; set; }
        public int? isDefault { get; set; }
        public int? priority { get; set; }
        public List<RecipientList> recipientList { get; set; }
        /// <summary>
        /// Escalation reminders reuse the RecipientList shape, so each entry is again a type id
        /// paired with a recipient id.
        /// </summary>
        public List<RecipientList> escalationReminderList { get; set; }
        public int? acknowledgementRule { get; set; }
        public int? remindersNumber { get; set; }
        public int? reminderFrequency { get; set; }
        public string escalationHeader { get; set; }
        public int? escalationPriority { get; set; }
        public List<Action> actions { get; set; }
        public List<Parameter> parameters { get; set; }
        public string createdBy { get; set; }
        public int isUserArea { get; set; }
        public int advance { get; set; }
        public int delay { get; set; }
        /// <summary>
        /// These four flat parameter fields sit beside the parameters list, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public int parameterId { get; set; }
        public string parameterLabel { get; set; }
        public string parameterKey { get; set; }
        public string parameterValue { get; set; }
    }

    public class RecipientList
    {
        public int typeId { get; set; }
        public int recipientId { get; set; }
    }

    /// <summary>
    /// Inside WebServicesApp.Classes the name Action resolves to this class rather than
    /// System.Action, because types in the enclosing namespace take precedence over using imports.
    /// </summary>
    public class Action
    {
        public int id { get; set; }
        public int iconId { get; set; }
    }

    public class Parameter
    {
        /// <summary>
        /// Id is a string while parameterId is an int, and they are separate members with no link
        /// between them.
        /// </summary>
        public string Id { get; set; }
        public string parameterLabel { get; set; }
        public string parameterKey { get; set; }
        public string parameterValue { get; set; }
        public int parameterId { get; set; }
    }
}
