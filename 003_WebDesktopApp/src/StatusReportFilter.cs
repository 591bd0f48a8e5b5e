/*
 * Holds a status report's filter choices (date range, status ids and selected object) and turns
 * them into a row-filter expression. ToString joins the optional start, finish and status
 * conditions with and, skipping any that are unset. The date column name comes from TimeFieldName,
 * which must be set before either date is used.
 */
using System;

[Serializable]
public class StatusReportFilter
{
    string _StatusList = string.Empty;
    string _StatusListDescription = string.Empty;
    string _TimeFieldName = string.Empty;
    string _SelectedObjectTitle = string.Empty;
    int _SelectedObjectId = -1;
    DateTime? _DateStart;
    DateTime? _DateFinish;

    public DateTime? DateStart
    {
        get { return _DateStart; }
        set { _DateStart = value; }
    }

    public DateTime? DateFinish
    {
        get { return _DateFinish; }
        set { _DateFinish = value; }
    }

    public string StatusList
    {
        get { return _StatusList; }
        set { _StatusList = value; }
    }
    /// <summary>
    /// Falls back to the raw StatusList when no description is set, and returns empty when both are
    /// empty.
    /// </summary>
    public string StatusListDescription
    {
        get
        {
           if ( _StatusListDescription != string.Empty)
            return _StatusListDescription ;
           if (_StatusList != string.Empty)
               return _StatusList;
           
           return string.Empty;
       }
        set { _StatusListDescription = value; }
    }

    public string TimeFieldName
    {
        get { return _TimeFieldName; }
        set { _TimeFieldName = value; }
    }

    public string SelectedObjectTitle
    {
        get { return _SelectedObjectTitle; }
        set { _SelectedObjectTitle = value; }
    }

    public int SelectedObjectId
    {
        get { return _SelectedObjectId; }
        set { _SelectedObjectId = value; }
    }

    // restituisce la stringa di filtro (contenente le 3 condizioni AND in SQL) leggendo dalle proprietò di questa classe
    public override string ToString()
    {
        // Example: with TimeFieldName Time, only DateStart set and StatusList 1,2, the result is
        // Time >=#...# and StatusID IN (1,2). With nothing set, the result is an empty string.
        string strFilter = FilterDateStart();
        string strBuff = FilterDateFinish();

        if (strBuff.Length > 0)
        {
            if (strFilter.Length > 0)
                strFilter += " and ";
            strFilter += strBuff;
        }
        strBuff = FilterStatusList();
        if (strBuff.Length > 0)
        {
            if (strFilter.Length > 0)
                strFilter += " and ";
            strFilter += strBuff;
        }

        return strFilter;
    }

    private string FilterDateStart()
    {
        string fieldDateName = TimeFieldName;
        if (!DateStart.HasValue)
            return string.Empty;

        return string.Format("{0} >={1}", fieldDateName, ConvertDateTimeToFilterRowFormat(DateStart));
    }

    private string FilterDateFinish()
    {
        string fieldDateName = TimeFieldName;
        if (!DateFinish.HasValue)
            return string.Empty;

        return string.Format("{0} <={1}", fieldDateName, ConvertDateTimeToFilterRowFormat(DateFinish));
    }

    private string FilterStatusList()
    {
        if (StatusList == string.Empty)
            return string.Empty;

        // StatusList is placed inside the parentheses as it stands, so it must already be a
        // comma-separated list of ids.
        return string.Format("StatusID IN ({0})", StatusList);
    }

    /// <summary>
    /// Dates become sortable yyyy-MM-ddTHH:mm:ss text wrapped in #, the date literal form used by
    /// DataColumn expressions. Callers only pass values that are set, because Value throws on null.
    /// </summary>
    private string ConvertDateTimeToFilterRowFormat(DateTime? dt)
    {
        return "#" + dt.Value.ToString("s") + "#";
    }
}
