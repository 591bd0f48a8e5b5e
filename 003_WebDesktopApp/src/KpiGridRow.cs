/*
 * Plain data shapes for grid JSON. KpiGridRow is the row type EmptyGrid serialises, and
 * KpiColumnGridRow is one column definition built by KpiColumnGrid, with a null simulationId when
 * the source has none.
 */
using Newtonsoft.Json;
using System.Dynamic;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_TrafficData;

public class KpiGridRow
{ 
    public string kpiId { get; set; }

    public string symType { get; set; }

    public string kpiDescription { get; set; }

    public string kpiBase { get; set; }

    //vms tlc
    public string kpiVMS_TLC { get; set; }

    //vms isu
    public string kpiVMS_ISU { get; set; }

}

public class KpiColumnGridRow
{
    public string text { get; set; }
    public string type { get; set; }
    public string id { get; set; }

    public int? simulationId { get; set; }
}
