namespace WebDesktopApp.WS_NotificationTemplateConfigurator {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class NewNotificationTemplateDTO {
        
        private int templateIdField;
        
        private string templateNameField;
        
        private int situationTypeIdField;
        
        private string situationField;
        
        private int subSituationTypeIdField;
        
        private string subSituationField;
        
        private int notificationTypeIdField;
        
        private string notificationTypeField;
        
        private System.Nullable<int> iconIdField;
        
        private string iconNameField;
        
        private string iconDescriptionField;
        
        private string iconDataField;
        
        private System.Nullable<int> audioIdField;
        
        private string audioNameField;
        
        private string audioDataField;
        
        private string audioDescriptionField;
        
        private string titleField;
        
        private string subjectField;
        
        private string bodyField;
        
        private string footerField;
        
        private System.Nullable<int> durationField;
        
        private string actionNameField;
        
        private string actionDescriptionField;
        
        private string actionUrlField;
        
        private string actionIconField;
        
        private System.Nullable<int> isDefaultField;
        
        private System.Nullable<int> priorityField;
        
        private RecipientList[] recipientListField;
        
        private RecipientList[] escalationReminderListField;
        
        private System.Nullable<int> acknowledgementRuleField;
        
        private System.Nullable<int> remindersNumberField;
        
        private System.Nullable<int> reminderFrequencyField;
        
        private string escalationHeaderField;
        
        private System.Nullable<int> escalationPriorityField;
        
        private Action[] actionsField;
        
        private Parameter[] parametersField;
        
        private string createdByField;
        
        private int isUserAreaField;
        
        private int advanceField;
        
        private int delayField;
        
        private int parameterIdField;
        
        private string parameterLabelField;
        
        private string parameterKeyField;
        
        private string parameterValueField;
        
        /// <remarks/>
        public int templateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
        
        /// <remarks/>
        public string templateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        /// <remarks/>
        public int situationTypeId {
            get {
                return this.situationTypeIdField;
            }
            set {
                this.situationTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public string situation {
            get {
                return this.situationField;
            }
            set {
                this.situationField = value;
            }
        }
        
        /// <remarks/>
        public int subSituationTypeId {
            get {
                return this.subSituationTypeIdField;
            }
            set {
                this.subSituationTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public string subSituation {
            get {
                return this.subSituationField;
            }
            set {
                this.subSituationField = value;
            }
        }
        
        /// <remarks/>
        public int notificationTypeId {
            get {
                return this.notificationTypeIdField;
            }
            set {
                this.notificationTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public string notificationType {
            get {
                return this.notificationTypeField;
            }
            set {
                this.notificationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> iconId {
            get {
                return this.iconIdField;
            }
            set {
                this.iconIdField = value;
            }
        }
        
        /// <remarks/>
        public string iconName {
            get {
                return this.iconNameField;
            }
            set {
                this.iconNameField = value;
            }
        }
        
        /// <remarks/>
        public string iconDescription {
            get {
                return this.iconDescriptionField;
            }
            set {
                this.iconDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string iconData {
            get {
                return this.iconDataField;
            }
            set {
                this.iconDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> audioId {
            get {
                return this.audioIdField;
            }
            set {
                this.audioIdField = value;
            }
        }
        
        /// <remarks/>
        public string audioName {
            get {
                return this.audioNameField;
            }
            set {
                this.audioNameField = value;
            }
        }
        
        /// <remarks/>
        public string audioData {
            get {
                return this.audioDataField;
            }
            set {
                this.audioDataField = value;
            }
        }
        
        /// <remarks/>
        public string audioDescription {
            get {
                return this.audioDescriptionField;
            }
            set {
                this.audioDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public string body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        /// <remarks/>
        public string footer {
            get {
                return this.footerField;
            }
            set {
                this.footerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        /// <remarks/>
        public string actionName {
            get {
                return this.actionNameField;
            }
            set {
                this.actionNameField = value;
            }
        }
        
        /// <remarks/>
        public string actionDescription {
            get {
                return this.actionDescriptionField;
            }
            set {
                this.actionDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string actionUrl {
            get {
                return this.actionUrlField;
            }
            set {
                this.actionUrlField = value;
            }
        }
        
        /// <remarks/>
        public string actionIcon {
            get {
                return this.actionIconField;
            }
            set {
                this.actionIconField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> isDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public RecipientList[] recipientList {
            get {
                return this.recipientListField;
            }
            set {
                this.recipientListField = value;
            }
        }
        
        /// <remarks/>
        public RecipientList[] escalationReminderList {
            get {
                return this.escalationReminderListField;
            }
            set {
                this.escalationReminderListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> acknowledgementRule {
            get {
                return this.acknowledgementRuleField;
            }
            set {
                this.acknowledgementRuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> remindersNumber {
            get {
                return this.remindersNumberField;
            }
            set {
                this.remindersNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> reminderFrequency {
            get {
                return this.reminderFrequencyField;
            }
            set {
                this.reminderFrequencyField = value;
            }
        }
        
        /// <remarks/>
        public string escalationHeader {
            get {
                return this.escalationHeaderField;
            }
            set {
                this.escalationHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> escalationPriority {
            get {
                return this.escalationPriorityField;
            }
            set {
                this.escalationPriorityField = value;
            }
        }
        
        /// <remarks/>
        public Action[] actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
        
        /// <remarks/>
        public Parameter[] parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        public int isUserArea {
            get {
                return this.isUserAreaField;
            }
            set {
                this.isUserAreaField = value;
            }
        }
        
        /// <remarks/>
        public int advance {
            get {
                return this.advanceField;
            }
            set {
                this.advanceField = value;
            }
        }
        
        /// <remarks/>
        public int delay {
            get {
                return this.delayField;
            }
            set {
                this.delayField = value;
            }
        }
        
        /// <remarks/>
        public int parameterId {
            get {
                return this.parameterIdField;
            }
            set {
                this.parameterIdField = value;
            }
        }
        
        /// <remarks/>
        public string parameterLabel {
            get {
                return this.parameterLabelField;
            }
            set {
                this.parameterLabelField = value;
            }
        }
        
        /// <remarks/>
        public string parameterKey {
            get {
                return this.parameterKeyField;
            }
            set {
                this.parameterKeyField = value;
            }
        }
        
        /// <remarks/>
        public string parameterValue {
            get {
                return this.parameterValueField;
            }
            set {
                this.parameterValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class RecipientList {
        
        private int typeIdField;
        
        private int recipientIdField;
        
        /// <remarks/>
        public int typeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }
        
        /// <remarks/>
        public int recipientId {
            get {
                return this.recipientIdField;
            }
            set {
                this.recipientIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class Action {
        
        private int idField;
        
        private int iconIdField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int iconId {
            get {
                return this.iconIdField;
            }
            set {
                this.iconIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class Parameter {
        
        private string IdField;
        
        private string parameterLabelField;
        
        private string parameterKeyField;
        
        private string parameterValueField;
        
        private int parameterIdField;
        
        /// <remarks/>
        public string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        /// <remarks/>
        public string parameterLabel {
            get {
                return this.parameterLabelField;
            }
            set {
                this.parameterLabelField = value;
            }
        }
        
        /// <remarks/>
        public string parameterKey {
            get {
                return this.parameterKeyField;
            }
            set {
                this.parameterKeyField = value;
            }
        }
        
        /// <remarks/>
        public string parameterValue {
            get {
                return this.parameterValueField;
            }
            set {
                this.parameterValueField = value;
            }
        }
        
        /// <remarks/>
        public int parameterId {
            get {
                return this.parameterIdField;
            }
            set {
                this.parameterIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class NotificationTemplateConfiguratorDTO {
        
        private int CountField;
        
        private NotificationTemplateConfiguratorList[] listField;
        
        /// <remarks/>
        public int Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
            }
        }
        
        /// <remarks/>
        public NotificationTemplateConfiguratorList[] list {
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class NotificationTemplateConfiguratorList {
        
        private int templateIdField;
        
        private string templateNameField;
        
        private int situationTypeIdField;
        
        private string situationField;
        
        private int subSituationTypeIdField;
        
        private string subSituationField;
        
        private string notificationTypeField;
        
        private string priorityField;
        
        /// <remarks/>
        public int templateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
        
        /// <remarks/>
        public string templateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        /// <remarks/>
        public int situationTypeId {
            get {
                return this.situationTypeIdField;
            }
            set {
                this.situationTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public string situation {
            get {
                return this.situationField;
            }
            set {
                this.situationField = value;
            }
        }
        
        /// <remarks/>
        public int subSituationTypeId {
            get {
                return this.subSituationTypeIdField;
            }
            set {
                this.subSituationTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public string subSituation {
            get {
                return this.subSituationField;
            }
            set {
                this.subSituationField = value;
            }
        }
        
        /// <remarks/>
        public string notificationType {
            get {
                return this.notificationTypeField;
            }
            set {
                this.notificationTypeField = value;
            }
        }
        
        /// <remarks/>
        public string priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class ReturnValue {
        
        private string ErrorField;
        
        private bool ResultField;
        
        /// <remarks/>
        public string Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
            }
        }
        
        /// <remarks/>
        public bool Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class TemplateAudio {
        
        private string nameField;
        
        private string descriptionField;
        
        private string dataField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class TemplateIcon {
        
        private string nameField;
        
        private string descriptionField;
        
        private string dataField;
        
        private NotificationManagerScope scopeField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public NotificationManagerScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public enum NotificationManagerScope {
        
        /// <remarks/>
        TEMPLATE,
        
        /// <remarks/>
        ACTION
    }
}
