/*
 * Turns a search description into rows of a database table. PopulateFromXML, run by the XML
 * constructor, reads the date range, the combining mode, an optional time delay and operator, and
 * each Filter element into a SearchField. For signal-group and detector filters it asks the stored
 * procedure Search_GetFieldInfo, through the passed DbManager, for the field id.
 * FiltersToSqlScript then inserts one parameterised row per SearchField into a caller-named table,
 * and every row carries the instance's SearchID. Both steps use the same DbManager; the insert
 * step leaves it in text mode, while the lookup is written for the stored-procedure mode a fresh
 * DbManager starts in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using OmniaUtils;

/// <summary>
/// One filter condition; the constructor refuses FilterType.None and FilterOperator.None, so every
/// instance has a real type and operator.
/// </summary>
public class SearchField
{
    private FilterType _type;
    private int _fieldID;
    private FilterOperator _operator;
    private int _valueID;

    public FilterType Type
    {
        get { return _type; }
        set { _type = value; }
    }

    public int FieldID
    {
        get { return _fieldID; }
        set { _fieldID = value; }
    }

    public FilterOperator Operator
    {
        get { return _operator; }
        set { _operator = value; }
    }

    public int ValueID
    {
        get { return _valueID; }
        set { _valueID = value; }
    }

    public SearchField(FilterType type,  int fieldID, FilterOperator filterOperator,int valueID)
    {
        // Example: an unknown XML type leaves FilterType.None, which makes this throw and aborts
        // the whole XML parse.
        if (type == FilterType.None || filterOperator == FilterOperator.None)
        {
            throw new Exception("Filter is not well formatted");
        }

        _type = type;
        _fieldID = fieldID;
        _operator = filterOperator;
        _valueID = valueID;
    }
}

public class SearchFilters
{

    private List<SearchField> _searchFields;   
    private DateTime _startDate;
    private DateTime _endDate;
    private SearchType _searchType;
    private Guid _searchID;
    private int _timeDelay;
    /// <summary>
    /// Has no accessor; it is read only when rows are written.
    /// </summary>
    private DelayOperator _delayOperator;
    

    /// <summary>
    /// Read-only, with a new Guid per instance that all rows from one FiltersToSqlScript call
    /// share, which ties them together in the table.
    /// </summary>
    public Guid SearchID
    {
        get { return _searchID; }

    }

    public SearchType SearchType
    {
        get { return _searchType; }
        set { _searchType = value; }
    }
    
    public DateTime StartDate
    {
        get { return _startDate; }
        set { _startDate = value; }
    }

    public DateTime EndDate
    {
        get { return _endDate; }
        set { _endDate = value; }
    }

    public List<SearchField> SearchFields
    {
        get { return _searchFields; }
        set { _searchFields = value; }
    }

    public int TimeDelay
    {
        get { return _timeDelay; }
        set { _timeDelay = value; }
    }

    #region costruttori

    public SearchFilters()
    {
        _searchFields = new List<SearchField>();
        _searchID = Guid.NewGuid();
    }

    /// <summary>
    /// Parses at once; exceptions from a missing node or a bad number reach the caller, and the
    /// Search_GetFieldInfo lookups run on db during construction.
    /// </summary>
    public SearchFilters(int ControllerId, XmlDocument xmlSearch, ref DbManager db)
    {
        _searchFields = new List<SearchField>();
        _searchID = Guid.NewGuid();
        PopulateFromXML(ControllerId, xmlSearch, ref db);
    }

    /// <summary>
    /// Any operator other than Equals or NotEquals maps to an empty string.
    /// </summary>
    private string FieldOperatorToSQL(FilterOperator fieldOperator) 
    {
        string strRetOperator=string.Empty;
        switch(fieldOperator)
        {
            case FilterOperator.Equals:
                strRetOperator="=";
                break;
            case FilterOperator.NotEquals:
                strRetOperator="<>";
                break;
        }

        return strRetOperator;
    }

    #endregion


    private void PopulateFromXML(int ControllerId, XmlDocument xmlSearch, ref DbManager db)
    {
        XmlNode currNode;
        XmlAttribute xAtt;

        // Required node: if it is missing, SelectSingleNode returns null and InnerText throws
        // NullReferenceException.
        currNode = xmlSearch.SelectSingleNode("/OmniaSearch/StartDate");        
        // DateTime.Parse uses the current culture, so a date such as 03/04 is read day-first or
        // month-first depending on the server settings.
        _startDate = DateTime.Parse(currNode.InnerText);

        currNode = xmlSearch.SelectSingleNode("/OmniaSearch/EndDate");        
        _endDate = DateTime.Parse(currNode.InnerText);

        xAtt = xmlSearch.SelectSingleNode("/OmniaSearch/SearchType").Attributes["type"];
        
        _searchType = SearchType.None;

        // Matching ignores case; an unknown value leaves SearchType.None, which is later stored as
        // the Condition text None.
        switch (xAtt.Value.ToUpper())
        {
            case "AND":
                _searchType = SearchType.AND;
                break;
            case "OR":
                _searchType = SearchType.OR;
                break;
            case "TIMEDELAY":
                _searchType = SearchType.TIMEDELAY;
                break;

        }

        xAtt = xmlSearch.SelectSingleNode("/OmniaSearch/SearchType").Attributes["timedelay"]; 
        // Optional: without the attribute, _timeDelay keeps its default of 0; int.Parse throws on
        // a non-number.
        if (xAtt != null)
        {
            _timeDelay = int.Parse( xAtt.Value );
        }


        xAtt = xmlSearch.SelectSingleNode("/OmniaSearch/SearchType").Attributes["timeOperator"];
        _delayOperator = DelayOperator.None;

        if (xAtt != null)
        {

            switch (xAtt.Value.ToUpper())
            {
                case "LESSTHAN":
                    _delayOperator = DelayOperator.LessThan;
                    break;
                // Matched as written, so the attribute value must be spelt GRATERTHAN, in any
                // letter case.
                case "GRATERTHAN":
                    _delayOperator = DelayOperator.GraterThan;
                    break;
                case "EQUALS":
                    _delayOperator = DelayOperator.Equals;
                    break;
            }
        }

        // Only Filter children of SearchType are read; with none, the list stays empty and
        // FiltersToSqlScript later returns false.
        XmlNodeList xList =  xmlSearch.SelectNodes("/OmniaSearch/SearchType/Filter");

        foreach (XmlNode  currNode1 in xList)
        {           
            // The type, id, operator and valueID attributes are all required; a missing one throws
            // NullReferenceException.
            string strType = currNode1.Attributes["type"].Value;

            string strProgressID = currNode1.Attributes["id"].Value;

            // Starts as the XML id; for signal-group and detector filters the lookup below
            // replaces it, while input and output filters keep it.
            int iFieldId = int.Parse(strProgressID);
            string strOperator = currNode1.Attributes["operator"].Value;
            string strId = currNode1.Attributes["valueID"].Value;
                        
            FilterType fieldType = FilterType.None;
            FilterOperator filterOperator = FilterOperator.None;
            
            switch (strType.ToUpper())
            {
                case "SIGNALGROUP":
                    fieldType = FilterType.SignalGroup;
                    db.AddParameter("FieldType", strType.ToUpper());
                    db.AddParameter("ControllerID", ControllerId);                    
                    db.AddParameter("ProgressID", int.Parse(strProgressID));

                    // Fetches the stored id of the field with this type, controller and progress
                    // number, so XML id 3 might come back as 1042; the boolean result is not
                    // checked, and a failed lookup leaves iFieldId at the XML id.
                    db.ExecuteScalar("Search_GetFieldInfo", ref iFieldId);

                    break;
                case "DETECTOR":
                    fieldType = FilterType.Detector;
                    db.AddParameter("FieldType", strType.ToUpper());
                    db.AddParameter("ControllerID", ControllerId);
                    db.AddParameter("ProgressID", int.Parse(strProgressID));

                    db.ExecuteScalar("Search_GetFieldInfo", ref iFieldId);

                    break;
                case "INPUT":
                    fieldType = FilterType.Input;
                    break;
                case "OUTPUT":
                    fieldType = FilterType.Output;
                    break;
            }

            switch (strOperator.ToUpper())
            {
                case "EQUALS":
                    filterOperator = FilterOperator.Equals;
                    break;
                case "NOTEQUALS":
                    filterOperator = FilterOperator.NotEquals;
                    break;
            }
            
            // An unknown type or operator arrives here as None and makes the SearchField
            // constructor throw.
            SearchField field = new SearchField(fieldType, iFieldId, filterOperator, int.Parse(strId));

            _searchFields.Add(field);                       
        }
    }

    public bool FiltersToSqlScript(ref DbManager db, string TableName , int ControllerId)
    {


        // Nothing is written, and false is returned, when there are no filters or no table name.
        if (_searchFields.Count == 0 || string.IsNullOrEmpty(TableName))
        {
            return false;
        }

        // The table name is joined into the SQL text, so only letters, digits, underscore, #, dots
        // and brackets are accepted: #SearchTemp and [dbo].[Search] pass, while a name with a
        // space or a quote does not.
        if (!Regex.IsMatch(TableName, @"^[A-Za-z0-9_#\.\[\]]+$"))
        {
            return false;
        }

        StringBuilder sb = new StringBuilder();
        // One timestamp for the whole batch, so every row gets the same SearchDate.
        DateTime dt = DateTime.Now;
       
        bool bSucess = true;
        int iOrderCount = 0;

        foreach (SearchField field in _searchFields)
        {
            // Switches the shared command to text for the inline INSERT; it is not switched back
            // afterwards.
            db.CommandType = CommandType.Text;
            sb = new StringBuilder();
            sb.Append("INSERT INTO " + TableName);
            sb.Append(" (SearchID,ControllerID,StartTime,EndTime,FieldType,FieldOrder,FieldID,Operator,ValueID,SearchDate,Condition,TimeDelay,TimeOperator)");
            // An INSERT of a SELECT made only of parameters, so each execution adds exactly one
            // row.
            sb.Append(" select @SearchID,@ControllerID,@StartTime,@EndTime,@FieldType,@FieldOrder,@FieldID,@Operator,@ValueID,@SearchDate,@Condition,@TimeDelay,@TimeOperator");
            
            db.AddParameter("@SearchID", _searchID, SqlDbType.UniqueIdentifier, null);
            db.AddParameter("@ControllerID", ControllerId, SqlDbType.Int, null);
            db.AddParameter("@StartTime", _startDate, SqlDbType.DateTime, null);
            db.AddParameter("@EndTime", _endDate, SqlDbType.DateTime, null);
            db.AddParameter("@FieldType", field.Type.ToString(), SqlDbType.VarChar, 50);
            // FieldOrder numbers the rows 0, 1, 2 and so on, in list order, which is the XML
            // Filter order.
            db.AddParameter("@FieldOrder", iOrderCount, SqlDbType.Int, null);
            db.AddParameter("@FieldID", field.FieldID, SqlDbType.Int, null);
            db.AddParameter("@Operator", FieldOperatorToSQL(field.Operator), SqlDbType.VarChar, 50);
            db.AddParameter("@ValueID", field.ValueID, SqlDbType.Int, null);
            db.AddParameter("@SearchDate", dt , SqlDbType.DateTime, null);
            // Enum names are stored as text, for example AND, TIMEDELAY or None.
            db.AddParameter("@Condition", _searchType.ToString(), SqlDbType.VarChar, 50);
            // The size is ignored for a fixed-length type such as Int.
            db.AddParameter("@TimeDelay", _timeDelay, SqlDbType.Int, 50);
            db.AddParameter("@TimeOperator", _delayOperator.ToString(), SqlDbType.VarChar, 50);

            // ExecuteNonQuery clears the parameters, so they are added afresh on each pass. A
            // failure stops the loop, and rows already inserted stay unless the caller wrapped the
            // call in a DbManager transaction.
            bSucess = bSucess &&  db.ExecuteNonQuery(sb.ToString());

            iOrderCount++;

            if (!bSucess)
                break;
        }

        return bSucess;
    }
}
