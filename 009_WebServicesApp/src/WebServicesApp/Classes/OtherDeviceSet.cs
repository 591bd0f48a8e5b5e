using System.Data;

namespace WebServicesApp.Classes
{
    /// <summary>Typed DataSet of the other devices and their types (WS_Topology fills it by Merge).</summary>
    public class OtherDeviceSet : DataSet
    {
        public DataTable OtherDevices { get; } = new DataTable("OtherDevices");
        public DataTable OtherDeviceTypes { get; } = new DataTable("OtherDeviceTypes");

        public OtherDeviceSet()
        {
            DataSetName = "OtherDeviceSet";
            Namespace = "http://tempuri.org/OtherDeviceSet.xsd";
            Tables.Add(OtherDevices);
            Tables.Add(OtherDeviceTypes);
        }
    }
}
