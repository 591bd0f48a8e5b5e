/*
 * A plain KPI record: an id, type text, a description, a double measure and an action set id.
 */
using System.Web;

public class KpiRow
{

    public int KpiId { get; set; }

    public string SymType { get; set; }

    public string KpiDescription { get; set; }
    public double Measure { get; set; }
    public int ActionSetId { get; set; }

   
}
