// The tables of OMNIA_workDataSet that web methods return alone: each describes itself to the WSDL
// as a DataTable does (a DataTable subclass without a schema provider cannot be described).
namespace OmniaTDO {
    
    
    public partial class OMNIA_workDataSet {
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class ControllerStatusListDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class GetControllerPlanListDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class GetRoadsideUnitPlanListDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class GetSchedulerTasksDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class GetUserJunctionViewSettingsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class GetUserMapViewSettingsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetIntersectionDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetIntersectionListDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetMeasurementStationsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetNewRoadsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetRoadsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetRoadsideUnitDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetRoadVertexDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class MapGuideGetUserViewsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class RolesDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class SGDGetConfigurationsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class SGDGetViewSettingsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class TSDGetConfigurationsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class TSDGetViewSettingsDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
        
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetDataTableSchema")]
        public partial class UsersDataTable {
            public static new global::System.Xml.Schema.XmlSchemaComplexType GetDataTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return global::System.Data.DataTable.GetDataTableSchema(xs);
            }
        }
    }
}
