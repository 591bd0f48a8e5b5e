using System.Data;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WebServicesApp.Classes
{
    /// <summary>
    /// Typed DataSet of the access services: diagram settings, web pages, software modules. The tables
    /// that web methods return alone describe themselves to the WSDL as a DataTable does.
    /// </summary>
    public class WS_AccessSet : DataSet
    {
        public DataTable TSDViewSettings { get; } = new DataTable("TSDViewSettings");

        public WS_AccessSet()
        {
            DataSetName = "WS_AccessSet";
            Namespace = "http://tempuri.org/WS_AccessSet.xsd";
            Tables.Add(TSDViewSettings);
        }

        [XmlSchemaProvider("GetDataTableSchema")]
        public class SGDGetViewSettings2DataTable : DataTable
        {
            public SGDGetViewSettings2DataTable() : base("SGDGetViewSettings2") { }
            public static new XmlSchemaComplexType GetDataTableSchema(XmlSchemaSet schemaSet) { return DataTable.GetDataTableSchema(schemaSet); }
        }

        [XmlSchemaProvider("GetDataTableSchema")]
        public class SoftwareModulesStatusDataTable : DataTable
        {
            public SoftwareModulesStatusDataTable() : base("SoftwareModulesStatus") { }
            public static new XmlSchemaComplexType GetDataTableSchema(XmlSchemaSet schemaSet) { return DataTable.GetDataTableSchema(schemaSet); }
        }

        [XmlSchemaProvider("GetDataTableSchema")]
        public class WebpagesDataTable : DataTable
        {
            public WebpagesDataTable() : base("Webpages") { }
            public static new XmlSchemaComplexType GetDataTableSchema(XmlSchemaSet schemaSet) { return DataTable.GetDataTableSchema(schemaSet); }
        }
    }
}

namespace WebServicesApp.Classes.WS_AccessSetTableAdapters
{
    public class TSDViewSettingsTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int ConfigurationID)
        {
            return Fill(dataTable, "TSDGetViewSettings", Parameter("@ConfigurationID", ConfigurationID));
        }
    }

    public class SGDGetViewSettingsTableAdapter2 : TableAdapterBase
    {
        public int Fill(WS_AccessSet.SGDGetViewSettings2DataTable dataTable, int ConfigurationID)
        {
            return Fill(dataTable, "SGDGetViewSettings", Parameter("@ConfigurationID", ConfigurationID));
        }
    }

    public class SoftwareModulesStatusTableAdapter : TableAdapterBase
    {
        public int Fill(WS_AccessSet.SoftwareModulesStatusDataTable dataTable)
        {
            return Fill(dataTable, "SELECT * FROM dbo.SoftwareModulesStatus");
        }
    }

    public class WebpagesTableAdapter : TableAdapterBase
    {
        /// <summary>The web pages of the user's roles.</summary>
        public int FillByUserId(WS_AccessSet.WebpagesDataTable dataTable, int UserID)
        {
            return Fill(dataTable, @"SELECT W.* FROM dbo.Webpages W
WHERE W.WebpageID IN (SELECT RW.WebpageID FROM dbo.RoleWebpages RW INNER JOIN dbo.UserRole UR ON UR.RoleID = RW.RoleID WHERE UR.UserID = @UserID)",
                Parameter("@UserID", UserID));
        }
    }

    public class QueriesTableAdapter : TableAdapterBase
    {
        public object CountLoginByUserId(int UserID)
        {
            return ExecuteScalar("SELECT COUNT(*) FROM dbo.UserWebAccess WHERE UserID = @UserID", Parameter("@UserID", UserID));
        }

        public object GetLastLoginByUserId(int UserID)
        {
            return ExecuteScalar("SELECT MAX(WebAccessTime) FROM dbo.UserWebAccess WHERE UserID = @UserID", Parameter("@UserID", UserID));
        }
    }
}
