using System;
using System.Data;

namespace WebServicesApp.Classes
{
    /// <summary>Typed DataSet of the diagnostic services: the detectors' status.</summary>
    public class WS_DiagnosticSet : DataSet
    {
        public DetectorsStatusDataTable DetectorsStatus { get; } = new DetectorsStatusDataTable();

        public WS_DiagnosticSet()
        {
            DataSetName = "WS_DiagnosticSet";
            Namespace = "http://tempuri.org/WS_DiagnosticSet.xsd";
            Tables.Add(DetectorsStatus);
        }

        public class DetectorsStatusDataTable : DataTable
        {
            public DetectorsStatusDataTable()
            {
                TableName = "DetectorsStatus";
                Columns.Add("ControllerID", typeof(int));
                Columns.Add("ProgressID", typeof(int));
                Columns.Add("ExternalCode", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DetectorsStatusRow(builder); }
            protected override Type GetRowType() { return typeof(DetectorsStatusRow); }
        }

        public class DetectorsStatusRow : DataRow
        {
            internal DetectorsStatusRow(DataRowBuilder builder) : base(builder) { }
            public int ControllerID { get { return (int)this["ControllerID"]; } }
            public int ProgressID { get { return (int)this["ProgressID"]; } }
            public string ExternalCode { get { return (string)this["ExternalCode"]; } }
            public bool IsControllerIDNull() { return IsNull("ControllerID"); }
            public bool IsProgressIDNull() { return IsNull("ProgressID"); }
            public bool IsExternalCodeNull() { return IsNull("ExternalCode"); }
        }
    }
}
