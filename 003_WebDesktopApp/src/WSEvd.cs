/*
 * Plain data holders: a generic page of results, detection unit records with WGS84 coordinates,
 * and detection unit parameter values grouped by GroupId.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

/// <summary>
/// Classe di utile per il paging dei dati
/// </summary>
/// <typeparam name="T">Tipo del dato</typeparam>
class GridDataPaging<T>
{
    /// <summary>
    /// Count is set separately from list, so it need not equal list.Count.
    /// </summary>
    public List<T> list { get; set; }
    public int Count { get; set; }
}

/// <summary>
/// Longitude and latitude are WGS84 values stored as doubles.
/// </summary>
class DetectionUnitData
{
    public int DetectionUnitID { get; set; }
    public string GUID { get; set; }
    public string Description { get; set; }
    public int DetectionUnitTypeID { get; set; }
    public int ParameterID { get; set; }
    public string ExternalCode { get; set; }
    public int SubSystemID { get; set; }
    public double WGS84Longitude { get; set; }
    public double WGS84Latitude { get; set; }
}

/// <summary>
/// Each instance is one parameter value of a detection unit. UserEditable flags whether the value
/// may be edited, and ParameterValue is kept as a string whatever the parameter type.
/// </summary>
class DetectionUnitParameterValueData {
    public int DetectionUnitID { get; set; }
    public int GroupId { get; set; }
    public int DetectionUnitParameterID { get; set; }
    public string ParameterKey { get; set; }
    public string ParameterLabel { get; set; }
    public int ParameterTypeID { get; set; }
    public bool UserEditable { get; set; }
    public string ParameterValue { get; set; }
    public string GroupDescription { get; set; }
}
