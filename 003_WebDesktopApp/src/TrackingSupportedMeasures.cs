using System;
using System.Collections.Generic;

/// <summary>
/// Grid paging payload. It serializes with "list" and "Count" keys, matching the shape that the
/// asset monitor handler returns.
/// </summary>
public class OmniaGridDataPaging<T>
{
    public List<T> list { get; set; }
    public Int32 Count { get; set; }
}

/// <summary>
/// Classe per rappresentare il sottosistema caricato nella lista a cascata dei sottosistemi
/// </summary>
public class SensorData
{
    /// <summary>
    /// Proprietà che connota il nome del sottosistema
    /// </summary>
    public string SubSystem { get; set; }
    /// <summary>
    /// Proprietà che connota il codice del sottosistema
    /// </summary>
    public string Code { get; set; }
    /// <summary>
    /// Proprietà che connota la descrizione del sottosistema
    /// </summary>
    public string Description { get; set; }
}

/// <summary>
/// Classe per rappresentare la misura caricata nel grid, per selezionarli nel pannello misure
/// </summary>
public class MeasurementsData
{
    /// <summary>
    /// Proprietà che connota il nome della misura
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Proprietà che connota lo script della misura
    /// </summary>
    public string ScriptName { get; set; }
}

/// <summary>
/// Classe per rappresentare un percorso del pannello percorso di rete
/// </summary>
public class NetworkPathData
{
    /// <summary>
    /// Proprietà che connota il GUID del percorso
    /// </summary>
    public Guid GUID { get; set; }

    /// <summary>
    /// Proprietà che connota il sottosistema del percorso
    /// </summary>
    public string Subsystem { get; set; }

    /// <summary>
    /// Proprietà che connota il codice del percorso
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// Proprietà che connota la descrizione del percorso
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Proprietà che connota il tipo del percorso
    /// </summary>
    public string Type { get; set; }
}

/// <summary>
/// Classe per rappresentare la lista dei percorsi con il conteggio, uso nel grid
/// </summary>
public class DataAndCount
{
    /// <summary>
    /// The list of paths shown in the grid.
    /// </summary>
    public List<NetworkPathData> PathList { get; set; }
    /// <summary>
    /// The count returned alongside PathList. The grid reads it separately from the list length.
    /// </summary>
    public Int32 Count { get; set; }
}

/// <summary>
/// Classe per rappresentare la misura supportata nel grid, per inviarle come output delle misure supportate
/// </summary>
public class SupportedMeasure
{
    /// <summary>
    /// Proprietà che connota il MeasureType della misura
    /// </summary>
    public string MeasureType { get; set; }

    /// <summary>
    /// Proprietà che connota l'unità di misura della misura
    /// </summary>
    public string UnitOfMeasure { get; set; }

    /// <summary>
    /// Proprietà che connota il periodo di aggregazione della misura
    /// </summary>
    public int AggreagtionPeriod { get; set; }
}
