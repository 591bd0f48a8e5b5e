/*
 * Holds integer identifiers, text titles and a description together with a DataTable, all as
 * get-set properties with no checks.
 */
using System.Data;

public class ExportExcelDataDto
{
    public int ProviderType
    {
        get;
        set;
    }
    public int ControllerID
    {
        get;
        set;
    }
    public int ProviderID
    {
        get;
        set;
    }
    public int nMeasureType
    {
        get;
        set;
    }
    public string Description
    {
        get;
        set;
    }
    public string TabTitle { get; set; }
    public string mesureTitle { get; set; }
    /// <summary>
    /// Null until assigned, since no constructor creates the table.
    /// </summary>
    public DataTable Data { get; set; }
}
