using System.Data;

namespace WebServicesApp.Classes
{
    /// <summary>Typed DataSet of the traffic-data services: the recorded group-diagram sessions.</summary>
    public class WS_TrafficDataSet : DataSet
    {
        public DataTable GroupSessions { get; } = new DataTable("GroupSessions");

        public WS_TrafficDataSet()
        {
            DataSetName = "WS_TrafficDataSet";
            Namespace = "http://tempuri.org/WS_TrafficDataSet.xsd";
            Tables.Add(GroupSessions);
        }
    }
}

namespace WebServicesApp.Classes.WS_TrafficDataSetTableAdapters
{
    public class GroupSessionsTableAdapter : TableAdapterBase
    {
        /// <summary>Adds the controller's sessions to the table.</summary>
        public int Fill(DataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "GetGroupSessions", Parameter("@ControllerID", ControllerID));
        }
    }
}
