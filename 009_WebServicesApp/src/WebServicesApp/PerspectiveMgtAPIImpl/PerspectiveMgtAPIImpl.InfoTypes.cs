namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://openapi.cms.barco.com/")]
    public class miscellaneousDefaultSettingsInfo {
        
        private bool autoDetectionEnabledField;
        
        private bool autoConfigurationEnabledField;
        
        private long timeIntervalField;
        
        private string updateModeField;
        
        private long reconnectTimeIntervalField;
        
        private string unAcknowledgedSettingsField;
        
        private string securitySettingsField;
        
        private int snapshotPictureQualityField;
        
        private int displayAgentCPULoadField;
        
        private int sidebarCPULoadField;
        
        private string[] rolesForAutoDetectedObjectsField;
        
        private string imagePathForBlockedContentField;
        
        private int deviceDiscoveryCycleIntervalField;
        
        private bool enableDeviceReadOnlyField;
        
        private bool enableMulticastField;
        
        private bool enableTemplateAssignmentField;
        
        private string axisDefaultUserField;
        
        private string axisDefaultPasswordField;
        
        private string networkInterfaceField;
        
        private string startAddressRangeField;
        
        private string endAddressRangeField;
        
        private string addressExcludeListField;
        
        private string[] networkInterfaceKeysField;
        
        private string[] networkInterfaceValuesField;
        
        private string imagePathForAppSourceNotRenderingField;
        
        private int waitTimeToStopRenderingField;
        
        private int disableRendererDefaultColorField;
        
        private string disableRendererDefaultColorWithSysVariableField;
        
        private string disableRendererDefaultColorWithSysPropertyField;
        
        private string ngpDisplayDefaultLocaleField;
        
        private string sourceScaleModeField;
        
        private bool initializingAnimationEnabledField;
        
        private bool autoCreatePerspectiveSnapshotField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool autoDetectionEnabled {
            get {
                return this.autoDetectionEnabledField;
            }
            set {
                this.autoDetectionEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool autoConfigurationEnabled {
            get {
                return this.autoConfigurationEnabledField;
            }
            set {
                this.autoConfigurationEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long timeInterval {
            get {
                return this.timeIntervalField;
            }
            set {
                this.timeIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string updateMode {
            get {
                return this.updateModeField;
            }
            set {
                this.updateModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long reconnectTimeInterval {
            get {
                return this.reconnectTimeIntervalField;
            }
            set {
                this.reconnectTimeIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unAcknowledgedSettings {
            get {
                return this.unAcknowledgedSettingsField;
            }
            set {
                this.unAcknowledgedSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string securitySettings {
            get {
                return this.securitySettingsField;
            }
            set {
                this.securitySettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int snapshotPictureQuality {
            get {
                return this.snapshotPictureQualityField;
            }
            set {
                this.snapshotPictureQualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int displayAgentCPULoad {
            get {
                return this.displayAgentCPULoadField;
            }
            set {
                this.displayAgentCPULoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sidebarCPULoad {
            get {
                return this.sidebarCPULoadField;
            }
            set {
                this.sidebarCPULoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rolesForAutoDetectedObjects", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] rolesForAutoDetectedObjects {
            get {
                return this.rolesForAutoDetectedObjectsField;
            }
            set {
                this.rolesForAutoDetectedObjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imagePathForBlockedContent {
            get {
                return this.imagePathForBlockedContentField;
            }
            set {
                this.imagePathForBlockedContentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int deviceDiscoveryCycleInterval {
            get {
                return this.deviceDiscoveryCycleIntervalField;
            }
            set {
                this.deviceDiscoveryCycleIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool enableDeviceReadOnly {
            get {
                return this.enableDeviceReadOnlyField;
            }
            set {
                this.enableDeviceReadOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool enableMulticast {
            get {
                return this.enableMulticastField;
            }
            set {
                this.enableMulticastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool enableTemplateAssignment {
            get {
                return this.enableTemplateAssignmentField;
            }
            set {
                this.enableTemplateAssignmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string axisDefaultUser {
            get {
                return this.axisDefaultUserField;
            }
            set {
                this.axisDefaultUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string axisDefaultPassword {
            get {
                return this.axisDefaultPasswordField;
            }
            set {
                this.axisDefaultPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string networkInterface {
            get {
                return this.networkInterfaceField;
            }
            set {
                this.networkInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startAddressRange {
            get {
                return this.startAddressRangeField;
            }
            set {
                this.startAddressRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endAddressRange {
            get {
                return this.endAddressRangeField;
            }
            set {
                this.endAddressRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string addressExcludeList {
            get {
                return this.addressExcludeListField;
            }
            set {
                this.addressExcludeListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("networkInterfaceKeys", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] networkInterfaceKeys {
            get {
                return this.networkInterfaceKeysField;
            }
            set {
                this.networkInterfaceKeysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("networkInterfaceValues", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] networkInterfaceValues {
            get {
                return this.networkInterfaceValuesField;
            }
            set {
                this.networkInterfaceValuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imagePathForAppSourceNotRendering {
            get {
                return this.imagePathForAppSourceNotRenderingField;
            }
            set {
                this.imagePathForAppSourceNotRenderingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int waitTimeToStopRendering {
            get {
                return this.waitTimeToStopRenderingField;
            }
            set {
                this.waitTimeToStopRenderingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int disableRendererDefaultColor {
            get {
                return this.disableRendererDefaultColorField;
            }
            set {
                this.disableRendererDefaultColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string disableRendererDefaultColorWithSysVariable {
            get {
                return this.disableRendererDefaultColorWithSysVariableField;
            }
            set {
                this.disableRendererDefaultColorWithSysVariableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string disableRendererDefaultColorWithSysProperty {
            get {
                return this.disableRendererDefaultColorWithSysPropertyField;
            }
            set {
                this.disableRendererDefaultColorWithSysPropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ngpDisplayDefaultLocale {
            get {
                return this.ngpDisplayDefaultLocaleField;
            }
            set {
                this.ngpDisplayDefaultLocaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sourceScaleMode {
            get {
                return this.sourceScaleModeField;
            }
            set {
                this.sourceScaleModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool initializingAnimationEnabled {
            get {
                return this.initializingAnimationEnabledField;
            }
            set {
                this.initializingAnimationEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool autoCreatePerspectiveSnapshot {
            get {
                return this.autoCreatePerspectiveSnapshotField;
            }
            set {
                this.autoCreatePerspectiveSnapshotField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://openapi.cms.barco.com/")]
    public class snapshotInfo {
        
        private string nameField;
        
        private string descriptionField;
        
        private objectId[] windowIdsField;
        
        private objectId[] perspectiveIdsField;
        
        private string snapshotPathField;
        
        private objectId snapshotIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("windowIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public objectId[] windowIds {
            get {
                return this.windowIdsField;
            }
            set {
                this.windowIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("perspectiveIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public objectId[] perspectiveIds {
            get {
                return this.perspectiveIdsField;
            }
            set {
                this.perspectiveIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string snapshotPath {
            get {
                return this.snapshotPathField;
            }
            set {
                this.snapshotPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId snapshotId {
            get {
                return this.snapshotIdField;
            }
            set {
                this.snapshotIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://openapi.cms.barco.com/")]
    public class imageInfo {
        
        private objectId imageIdField;
        
        private string nameField;
        
        private string imagePathField;
        
        private string imagePositionField;
        
        private double imageHeightField;
        
        private double imageWidthField;
        
        private int bottomMarginField;
        
        private int topMarginField;
        
        private int leftMarginField;
        
        private int rightMarginField;
        
        private string imageScaleModeField;
        
        private string imageSizeModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId imageId {
            get {
                return this.imageIdField;
            }
            set {
                this.imageIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imagePath {
            get {
                return this.imagePathField;
            }
            set {
                this.imagePathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imagePosition {
            get {
                return this.imagePositionField;
            }
            set {
                this.imagePositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double imageHeight {
            get {
                return this.imageHeightField;
            }
            set {
                this.imageHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double imageWidth {
            get {
                return this.imageWidthField;
            }
            set {
                this.imageWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bottomMargin {
            get {
                return this.bottomMarginField;
            }
            set {
                this.bottomMarginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int topMargin {
            get {
                return this.topMarginField;
            }
            set {
                this.topMarginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int leftMargin {
            get {
                return this.leftMarginField;
            }
            set {
                this.leftMarginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int rightMargin {
            get {
                return this.rightMarginField;
            }
            set {
                this.rightMarginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imageScaleMode {
            get {
                return this.imageScaleModeField;
            }
            set {
                this.imageScaleModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imageSizeMode {
            get {
                return this.imageSizeModeField;
            }
            set {
                this.imageSizeModeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://openapi.cms.barco.com/")]
    public class keyboardShortcutDefaultSettingsInfo {
        
        private string keyboardShortcutForLayoutField;
        
        private string layoutBindedWithShortcutKeyField;
        
        private string displayBindedWithShortcutKeyField;
        
        private objectId shortcutKeyIdField;
        
        private objectId displayIDBindedWithShortcutKeyField;
        
        private objectId layoutIDBindedWithShortcutKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keyboardShortcutForLayout {
            get {
                return this.keyboardShortcutForLayoutField;
            }
            set {
                this.keyboardShortcutForLayoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string layoutBindedWithShortcutKey {
            get {
                return this.layoutBindedWithShortcutKeyField;
            }
            set {
                this.layoutBindedWithShortcutKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string displayBindedWithShortcutKey {
            get {
                return this.displayBindedWithShortcutKeyField;
            }
            set {
                this.displayBindedWithShortcutKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId shortcutKeyId {
            get {
                return this.shortcutKeyIdField;
            }
            set {
                this.shortcutKeyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId displayIDBindedWithShortcutKey {
            get {
                return this.displayIDBindedWithShortcutKeyField;
            }
            set {
                this.displayIDBindedWithShortcutKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId layoutIDBindedWithShortcutKey {
            get {
                return this.layoutIDBindedWithShortcutKeyField;
            }
            set {
                this.layoutIDBindedWithShortcutKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://openapi.cms.barco.com/")]
    public class licenseInfo {
        
        private string projectNameField;
        
        private string projectIdField;
        
        private string pinCodeField;
        
        private string customerField;
        
        private int numberDisplayLicensesField;
        
        private int numberWorkstationLicensesField;
        
        private int numberSourceLicensesField;
        
        private int numberServerLicensesField;
        
        private int numberCMSLegacyAPILicensesField;
        
        private int numberCMSLanguageSupportLicensesField;
        
        private int daysRemainingField;
        
        private string licenseStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string projectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string projectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pinCode {
            get {
                return this.pinCodeField;
            }
            set {
                this.pinCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberDisplayLicenses {
            get {
                return this.numberDisplayLicensesField;
            }
            set {
                this.numberDisplayLicensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberWorkstationLicenses {
            get {
                return this.numberWorkstationLicensesField;
            }
            set {
                this.numberWorkstationLicensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberSourceLicenses {
            get {
                return this.numberSourceLicensesField;
            }
            set {
                this.numberSourceLicensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberServerLicenses {
            get {
                return this.numberServerLicensesField;
            }
            set {
                this.numberServerLicensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberCMSLegacyAPILicenses {
            get {
                return this.numberCMSLegacyAPILicensesField;
            }
            set {
                this.numberCMSLegacyAPILicensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberCMSLanguageSupportLicenses {
            get {
                return this.numberCMSLanguageSupportLicensesField;
            }
            set {
                this.numberCMSLanguageSupportLicensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int daysRemaining {
            get {
                return this.daysRemainingField;
            }
            set {
                this.daysRemainingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licenseStatus {
            get {
                return this.licenseStatusField;
            }
            set {
                this.licenseStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://openapi.cms.barco.com/")]
    public class objectSystemVariablesInfo {
        
        private string propertyNameField;
        
        private int systemVariableIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string propertyName {
            get {
                return this.propertyNameField;
            }
            set {
                this.propertyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int systemVariableId {
            get {
                return this.systemVariableIdField;
            }
            set {
                this.systemVariableIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://openapi.cms.barco.com/")]
    public class displayInfo {
        
        private string nameField;
        
        private string descriptionField;
        
        private int heightField;
        
        private int widthField;
        
        private bool onlineField;
        
        private bool acknowledgedField;
        
        private int moduleXField;
        
        private int moduleYField;
        
        private int xModuleResolutionField;
        
        private int yModuleResolutionField;
        
        private string computerNameField;
        
        private bool displayWallField;
        
        private string tagsField;
        
        private int dockingWidthField;
        
        private objectId tilerField;
        
        private objectId squidModeConfigurationField;
        
        private objectId autoloadLayoutField;
        
        private objectId autoloadPerspectiveField;
        
        private objectId displayIdField;
        
        private string startUpActionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool online {
            get {
                return this.onlineField;
            }
            set {
                this.onlineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool acknowledged {
            get {
                return this.acknowledgedField;
            }
            set {
                this.acknowledgedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int moduleX {
            get {
                return this.moduleXField;
            }
            set {
                this.moduleXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int moduleY {
            get {
                return this.moduleYField;
            }
            set {
                this.moduleYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int xModuleResolution {
            get {
                return this.xModuleResolutionField;
            }
            set {
                this.xModuleResolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yModuleResolution {
            get {
                return this.yModuleResolutionField;
            }
            set {
                this.yModuleResolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string computerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool displayWall {
            get {
                return this.displayWallField;
            }
            set {
                this.displayWallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int dockingWidth {
            get {
                return this.dockingWidthField;
            }
            set {
                this.dockingWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId tiler {
            get {
                return this.tilerField;
            }
            set {
                this.tilerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId squidModeConfiguration {
            get {
                return this.squidModeConfigurationField;
            }
            set {
                this.squidModeConfigurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId autoloadLayout {
            get {
                return this.autoloadLayoutField;
            }
            set {
                this.autoloadLayoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId autoloadPerspective {
            get {
                return this.autoloadPerspectiveField;
            }
            set {
                this.autoloadPerspectiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId displayId {
            get {
                return this.displayIdField;
            }
            set {
                this.displayIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startUpAction {
            get {
                return this.startUpActionField;
            }
            set {
                this.startUpActionField = value;
            }
        }
    }
}
