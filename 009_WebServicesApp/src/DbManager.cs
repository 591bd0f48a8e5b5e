/*
 * Runs SQL Server commands through one SqlConnection and one reused SqlCommand, which defaults to
 * stored procedures. A caller adds parameters with an AddParameter overload and then calls one
 * Execute method. That method sets CommandText, opens the connection if it is closed, runs the
 * command, and logs any exception through Logger. It reports failure as false or null, closes the
 * connection unless a transaction is active, and clears the parameters. BeginTransaction binds a
 * transaction to the shared command, so later Execute calls run inside it until CommitTransaction
 * or RollbackTransaction closes the connection. SelectDistinct and ColumnEqual are static
 * DataTable helpers that do not use the connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

public class DbManager
{
    #region attributi

    protected string _strConnString;

    /// <summary>
    /// The one connection of this instance; outside a transaction it is opened at the start of each
    /// Execute call and closed at its end.
    /// </summary>
    protected SqlConnection _sc;
    /// <summary>
    /// Shared by every call: parameters added through AddParameter stay on it until the next
    /// Execute method runs and clears them, and CommandType or timeout changes persist for later
    /// calls.
    /// </summary>
    protected SqlCommand _sComm;
    /// <summary>
    /// Non-null only between a successful BeginTransaction and the matching commit or rollback;
    /// each Execute method tests it to decide whether to leave the connection open.
    /// </summary>
    protected SqlTransaction _st;

    /// <summary>
    /// Forwards to the shared command, so a value set here applies to every later call until it is
    /// changed again.
    /// </summary>
    public CommandType CommandType
    {
        get { return _sComm.CommandType; }
        set { _sComm.CommandType = value; }
    }

    /// <summary>
    /// Timeout in seconds for later commands on this instance; as for any SqlCommand, 0 means no
    /// limit.
    /// </summary>
    public void SetTimeout(int timeout)
    {
        if(_sComm!=null)
        {
            _sComm.CommandTimeout = timeout; 
        }
    }
    #endregion

    #region costruttori

    public DbManager()
    {
        // Reads the connection string named OmniaDb from the application configuration; if that
        // entry is missing, the indexer yields null and reading ConnectionString throws
        // NullReferenceException.
        _strConnString = ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString;
        InitDbManager(_strConnString);
    }

    public DbManager(string strConnString)
    {
        _strConnString = strConnString;
        InitDbManager(_strConnString);
    }

    #endregion

    #region inizializzazione
    /// <summary>
    /// Creates the connection and command without opening the connection, so server errors surface
    /// only at the first Open inside an Execute method or BeginTransaction.
    /// </summary>
    private void InitDbManager(string strConnString)
    {
        _strConnString = strConnString;
        _sc = new SqlConnection(_strConnString);
        _sComm = _sc.CreateCommand();
        _sComm.CommandType = CommandType.StoredProcedure;
        // The command timeout is the larger of the connection timeout and 30 seconds: a connection
        // timeout of 15 gives 30, and one of 60 gives 60.
        _sComm.CommandTimeout = _sc.ConnectionTimeout > 30 ? _sc.ConnectionTimeout : 30;
        _st = null;
    }
    #endregion

    #region metodi di utilità per DataTable
    /// <summary>
    /// This function compares two column values and gives preference to the NULL values.  By default,
    /// NULL is not equal to NULL - this function ensures that that is not the case.
    /// </summary>
    /// <param name="A">Source Column</param>
    /// <param name="B">Evaluation Semi-Unique</param>
    /// <returns>Returns True if the values in the columns are Equal</returns>
    static private bool ColumnEqual(object A, object B)
    {
        if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
            return true;
        if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
            return false;
        // Object.Equals compares type as well as value, so a boxed int 5 and a boxed long 5 count
        // as different.
        return (A.Equals(B));  // value type standard comparison
    }

    /// <summary>
    /// Creates DataTable with unique records in a specific datatable column
    /// </summary>
    /// <param name="SourceTable">Source data table to build unique records from</param>
    /// <param name="FieldName">Field to select</param>
    /// <returns>new DataTable with unique records for the given column</returns>
    public static DataTable SelectDistinct(string TableName, DataTable SourceTable, string FieldName)
    {
        DataTable dt = new DataTable(TableName);
        // The new table has one column with the source column's name and type; a FieldName missing
        // from SourceTable makes Columns[FieldName] null and throws here.
        dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

        object LastValue = null;
        // An empty filter sorted by FieldName returns every row ordered by that column, so equal
        // values sit together and comparing with the previous value is enough: B, A, B sorts to A,
        // B, B and yields A, B.
        foreach (DataRow dr in SourceTable.Select("", FieldName)){
            // LastValue is null only before the first row, because a null cell reads as
            // DBNull.Value; the first row is therefore always added, and ColumnEqual then merges
            // consecutive DBNull cells into one row.
            if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
            {
                LastValue = dr[FieldName];
                dt.Rows.Add(new object[] { LastValue });
            }
        }
         
        return dt;
    }
    #endregion

    #region metodi di utilità per parametrii

    /// <summary>
    /// Stores the first column of the first row in iRet and returns true. An empty result gives
    /// null, which Convert.ToInt32 turns into 0. A DBNull or non-numeric value throws, is logged,
    /// returns false and leaves iRet unchanged.
    /// </summary>
    public bool ExecuteScalar(string strQuery, ref int iRet)
    {
        bool bRet = true;
        try
        {
            _sComm.CommandText = strQuery;
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            iRet = Convert.ToInt32(_sComm.ExecuteScalar());
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bRet = false;
        }
        // The connection is closed after success and after failure alike, unless a transaction is
        // running, so each call outside a transaction opens it afresh; this is why Open must stay
        // inside the try.
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        // Cleared whatever the outcome, so parameters must be added again before every call,
        // retries included.
        _sComm.Parameters.Clear();
        return bRet;
    }

    public void AddParameter(string paramName, object paramValue, ParameterDirection parameterDirection)
    {
        // The SqlDbType is inferred from the runtime type of paramValue.
        SqlParameter sp = new SqlParameter(paramName, paramValue);
        sp.Direction = parameterDirection;
        _sComm.Parameters.Add(sp);
    }

    /// <summary>
    /// The type is set explicitly; the size is applied only when one is supplied, and otherwise the
    /// provider default stays.
    /// </summary>
    public void AddParameter(string name, object value, ParameterDirection direction, SqlDbType type, int? size = null)
    {
        SqlParameter parameter = new SqlParameter(name, value)
        {
            Direction = direction,
            SqlDbType = type
        };

        if (size.HasValue)
            parameter.Size = size.Value;

        _sComm.Parameters.Add(parameter);
    }

    public void AddParameter(SqlParameter parameter, ParameterDirection parameterDirection)
    {        
        // Overwrites the caller's Direction; a parameter that already belongs to another command's
        // collection cannot be added and throws ArgumentException.
        parameter.Direction = parameterDirection;
        _sComm.Parameters.Add(parameter);
    }

    public void AddParameter(string paramName, object paramValue)
    {
        // Shortcut for an input parameter whose type is inferred from the value.
        AddParameter(paramName, paramValue, ParameterDirection.Input);
    }

    public void AddParameter(string paramName, object paramValue, SqlDbType type)
    {
        AddParameter(paramName, paramValue, type, null);
    }

    public void AddParameter(string paramName, object paramValue, SqlDbType type, int? size)
    {
        SqlParameter param = null;
        if (size.HasValue)
        {
            param = new SqlParameter(paramName, type, size.Value);
        }
        else
        {
            param = new SqlParameter(paramName, type);
        }
        // The value is assigned after construction because the type-and-size constructors take no
        // value.
        param.Value = paramValue;
        try
        {
            _sComm.Parameters.Add(param);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString(e.Message);
        }
    }

    #endregion

    #region metodi di utilità per query

    /// <summary>
    /// Uses the current CommandType (stored procedure unless changed) and returns the first result
    /// set, or null when opening or filling failed.
    /// </summary>
    public DataTable ExecuteQuery(string strQuery)
    {
        DataTable dt = null;
        DataSet ds = new DataSet();
        bool bOk = true;

        _sComm.CommandText = strQuery;

        try
        {
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            // Fill leaves an already open connection open, so closing it stays with the code
            // below.
            SqlDataAdapter sda = new SqlDataAdapter(_sComm);
            sda.Fill(ds);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bOk = false;
        }
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        if (bOk)
        {
            dt = ds.Tables[0];
        }

        _sComm.Parameters.Clear();

        return dt;
    }

    /// <summary>
    /// Works like ExecuteQuery but switches the shared command to text; the switch is not undone,
    /// so later calls on this instance also run as text until CommandType is set back.
    /// </summary>
    public DataTable ExecuteQueryText(string strQuery)
    {
        DataTable dt = null;
        DataSet ds = new DataSet();
        bool bOk = true;

        _sComm.CommandText = strQuery;
        _sComm.CommandType = CommandType.Text;

        try
        {
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            SqlDataAdapter sda = new SqlDataAdapter(_sComm);
            sda.Fill(ds);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bOk = false;
        }
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        if (bOk)
        {
            dt = ds.Tables[0];
        }

        _sComm.Parameters.Clear();

        return dt;
    }

    /// <summary>
    /// Prepare needs the open connection, so it follows Open; a Prepare error is caught and logged
    /// like an execution error and gives null.
    /// </summary>
    public DataTable ExecuteQueryWithPrepare(string strQuery)
    {
        DataTable dt = null;
        DataSet ds = new DataSet();
        bool bOk = true;

        _sComm.CommandText = strQuery;

        try
        {
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            _sComm.Prepare();

            SqlDataAdapter sda = new SqlDataAdapter(_sComm);
            sda.Fill(ds);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bOk = false;
        }
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        if (bOk)
        {
            dt = ds.Tables[0];
        }

        _sComm.Parameters.Clear();

        return dt;
    }

    public bool ExecuteNonQuery(string strQuery)
    {
        bool bOk = true;

        _sComm.CommandText = strQuery;

        try
        {
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            _sComm.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bOk = false;
        }
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        _sComm.Parameters.Clear();

        return bOk;
    }

    public bool ExecuteNonQuery(string strQuery,ref int affectedRows)
    {
        bool bOk = true;
        // Reset first, so a failed call leaves 0; on success it holds the count SQL Server
        // reports, which is -1 when the statement reports no rows, for example under SET NOCOUNT
        // ON.
        affectedRows = 0;

        _sComm.CommandText = strQuery;

        try
        {
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            affectedRows = _sComm.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bOk = false;
        }
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        _sComm.Parameters.Clear();

        return bOk;
    }

    public bool ExecuteNonQueryWithPrepare(string strQuery)
    {
        bool bOk = true;

        _sComm.CommandText = strQuery;

        try
        {
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            _sComm.Prepare();
            _sComm.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bOk = false;
        }
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        _sComm.Parameters.Clear();

        return bOk;
    }

    public bool ExecuteNonQueryWithPrepareAndOutputParameters(string strQuery, ref Dictionary<string, object> vParameters)
    {
        bool bRet = true;

        _sComm.CommandText = strQuery;

        try
        {
            if (_sc.State != ConnectionState.Open)
                _sc.Open();
            _sComm.Prepare();            
            _sComm.ExecuteNonQuery();

            if (vParameters != null)
            {
                Dictionary<string, object> vParamsValues = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> kvp in vParameters)
                {
                    string key = kvp.Key;
                    // A key with no matching parameter throws inside the try, so the call returns
                    // false and the caller's dictionary stays as it was.
                    object value = _sComm.Parameters[key].Value;
                    vParamsValues.Add(key, value);
                }
                vParameters = vParamsValues;
            }
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("error executing the query " + strQuery.ToUpper());
            Logger.AddExceptionLogString(e.Message);
            bRet = false;
        }
        if (_st == null && _sc.State == ConnectionState.Open)
            _sc.Close();

        _sComm.Parameters.Clear();

        return bRet;
    }
    #endregion

    #region metodi per transazioni

    public bool BeginTransaction()
    {
        // A transaction can start only on an open connection, so it is opened here; the Execute
        // methods keep it open until the transaction is committed or rolled back.
        if (_sc.State != ConnectionState.Open)
        {
            try { _sc.Open(); }
            catch (Exception e) { Logger.AddExceptionLogString(e.Message); return false; }
        }
        if (_sc.State == ConnectionState.Open)
        {
            try { _st = _sc.BeginTransaction(); }
            catch (Exception e) { Logger.AddExceptionLogString(e.Message); _sc.Close(); return false; }
            // The command must carry the transaction, because SqlClient refuses to run a command
            // on a connection with a pending transaction unless that command is bound to it.
            _sComm.Transaction = _st;
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Returns false when no transaction is active. Otherwise it commits and then, whether or not
    /// the commit succeeded, clears the transaction state and closes the connection, so later calls
    /// go back to opening per call.
    /// </summary>
    public bool CommitTransaction()
    {
        bool bRet = true;

        if (_st != null)
        {
            try
            {
                _st.Commit();
            }
            catch (Exception e)
            {
                Logger.AddExceptionLogString(e.Message);
                bRet = false;
            }
            _st = null;
            _sComm.Transaction = null;
            _sc.Close();
        }
        else
            bRet = false;

        return bRet;
    }

    public void RollbackTransaction()
    {
        if (_st != null)
        {
            try
            {
                // Rollback errors are swallowed, and the state reset and close below run
                // regardless; with no active transaction the method does nothing.
                _st.Rollback();
            }
            catch { }
            _st = null;
            _sComm.Transaction = null;
            _sc.Close();
        }
    }
    #endregion
}
