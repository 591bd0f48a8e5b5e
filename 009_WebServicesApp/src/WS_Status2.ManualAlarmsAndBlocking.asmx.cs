/*
 * Exposes SOAP web methods that write and read alarm, acknowledgement, blocking and work-on-site
 * records through DbManager. Every method builds a new DbManager, sets a command type, adds
 * parameters and runs one or more stored procedures or SQL statements, so the methods share no
 * state between calls. The methods returning a DataTable have no try block and let exceptions
 * leave the method, while the others catch every exception and report failure as false or -1.
 * BlockAlarm, BlockDetectionUnitAlarm and BlockTCObjectAlarm replace existing block rows by
 * deleting before inserting, and can then act on currently open alarm instances. Where a table
 * name is built from a caller-supplied name, that name must first match only letters, digits and
 * underscores.
 */
using AccessLibrary;
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



public partial class WS_Status2 : WS_Status
{
    #region [ Database Alarm Objects ]

    /// <summary>
    /// Records a manual alarm through the AddObjectManualAlarm procedure and returns the new
    /// instance id read from its output parameter. A null or empty objectName returns -1 without
    /// touching the database. A failed call also returns -1, as does any exception, including a
    /// cast failure if the output value is not an int.
    /// </summary>
    [WebMethod(Description = "Add object manual alarm")]
    public int AddObjectManualAlarm(string objectName, int objectId, DateTime alarmTime, int objectAlarmId, int alarmCount, string alarmDescription, int userId)
    {
        try
        {
            if (!string.IsNullOrEmpty(objectName))
            {
                DbManager dbManager = new DbManager();

                dbManager.CommandType = CommandType.StoredProcedure;

                dbManager.AddParameter("@ObjectName", objectName, SqlDbType.NVarChar, 255);
                dbManager.AddParameter("@ObjectID", objectId, SqlDbType.Int);
                dbManager.AddParameter("@AlarmTime", alarmTime);
                dbManager.AddParameter("@ObjectAlarmID", objectAlarmId, SqlDbType.Int);

                // The count sent is never below 1: an alarmCount of 0 or -4 is stored as 1, while
                // 3 stays 3.
                if (alarmCount > 0)
                    dbManager.AddParameter("@AlarmCount", alarmCount, SqlDbType.Int);
                else
                    dbManager.AddParameter("@AlarmCount", 1, SqlDbType.Int);

                dbManager.AddParameter("@AlarmDescription", alarmDescription, SqlDbType.NVarChar, 1024);
                // Output parameter that the procedure fills; its name must match the key placed in
                // outputParam below so the value can be copied back.
                dbManager.AddParameter("@ObjectAlarmInstanceID", 0, ParameterDirection.Output);
                dbManager.AddParameter("@UserID", userId, SqlDbType.Int);

                // Seeded with the output parameter name as its key; the call fills in the value by
                // reference.
                Dictionary<string, object> outputParam = new Dictionary<string, object>();
                outputParam.Add("@ObjectAlarmInstanceID", null);

                // A false result skips this block and falls through to the -1 below.
                if (dbManager.ExecuteNonQueryWithPrepareAndOutputParameters("AddObjectManualAlarm", ref outputParam))
                {
                    if (outputParam.ContainsKey("@ObjectAlarmInstanceID"))
                        return (int)outputParam["@ObjectAlarmInstanceID"];
                    else
                        return -1;
                }
            }

            return -1;
        }
        catch (Exception ex)
        {
            return -1;
        }
    }

    /// <summary>
    /// Closes an object manual alarm instance via the CloseObjectManualAlarm procedure, passing the
    /// closing user and a note of up to 500 characters. Returns the call's success flag, or false
    /// on any exception.
    /// </summary>
    [WebMethod(Description = "Close object manual alarm")]
    public bool CloseObjectManualAlarm(string objectName, int objectAlarmInstanceId, int objectUserId, string note)
    {
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.StoredProcedure;

            dbManager.AddParameter("@ObjectName", objectName, SqlDbType.NVarChar, 255);
            dbManager.AddParameter("@ObjectAlarmInstanceID", objectAlarmInstanceId, SqlDbType.Int);
            dbManager.AddParameter("@ObjectUserID", objectUserId, SqlDbType.Int);
            dbManager.AddParameter("@Note", note, SqlDbType.NVarChar, 500);

            return dbManager.ExecuteNonQueryWithPrepare("CloseObjectManualAlarm");
        }
        catch (Exception ex)
        {
            return false;
        }
    }

	/// <summary>
	/// Same pattern for controller alarms: closes the alarm identified by controllerAlarmId with
	/// the user and note, and returns false on any exception.
	/// </summary>
	[WebMethod(Description = "Close controller manual alarm")]
	public bool CloseControllerManualAlarm(int controllerAlarmId, int userId, string note)
	{
		try
		{
			DbManager dbManager = new DbManager();

			dbManager.CommandType = CommandType.StoredProcedure;

			dbManager.AddParameter("@ControllerAlarmID", controllerAlarmId, SqlDbType.Int);
			dbManager.AddParameter("@UserID", userId, SqlDbType.Int);
			dbManager.AddParameter("@Note", note, SqlDbType.NVarChar, 500);

			return dbManager.ExecuteNonQueryWithPrepare("CloseControllerManualAlarm");
		}
		catch (Exception ex)
		{
			return false;
		}
	}

    /// <summary>
    /// Creates a work-on-site period for a controller. Returns the id that the AddWorkOnSite
    /// procedure writes to its output parameter, or -1 if the call fails or throws.
    /// </summary>
    [WebMethod(Description = "Add work on site")]
    public int AddWorkOnSite(int controllerId, DateTime startTime, DateTime endTime, bool blockAlarms, string Note, int userId)
    {
        try
        {
			int workonsiteId = -1;

			DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.StoredProcedure;
			
			dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            dbManager.AddParameter("@StartTime", startTime);
            dbManager.AddParameter("@EndTime", endTime);
            dbManager.AddParameter("@BlockAlarms", blockAlarms);
            dbManager.AddParameter("@Note", Note);
			// The initial -1 is only the value supplied for the output parameter; the real id
			// comes back through outputParam.
			dbManager.AddParameter("@WorkOnSiteID", workonsiteId, ParameterDirection.Output);
			dbManager.AddParameter("@UserID", userId, SqlDbType.Int);

            Dictionary<string, object> outputParam = new Dictionary<string, object>();
			outputParam.Add("@WorkOnSiteID", null);

			if (dbManager.ExecuteNonQueryWithPrepareAndOutputParameters("AddWorkOnSite", ref outputParam))
			{
				// Unlike AddObjectManualAlarm there is no ContainsKey check here. A missing key or
				// a non-int value throws, and the catch turns that into -1.
				workonsiteId = (int)outputParam["@WorkOnSiteID"];

				return workonsiteId;
			}
				

			return -1;
        }
        catch (Exception ex)
        {
            return -1;
        }
    }

    /// <summary>
    /// Rewrites every field of an existing work-on-site row through the UpdateWorkOnSite procedure.
    /// Returns its success flag, or false on any exception.
    /// </summary>
    [WebMethod(Description = "Update work on site")]
    public bool UpdateWorkOnSite(int workOnSiteId, int controllerId, DateTime startTime, DateTime endTime, bool blockAlarms, string Note, int userId)
    {
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.StoredProcedure;

            dbManager.AddParameter("@WorkOnSiteID", workOnSiteId, SqlDbType.Int);
            dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            dbManager.AddParameter("@StartTime", startTime);
            dbManager.AddParameter("@EndTime", endTime);
            dbManager.AddParameter("@BlockAlarms", blockAlarms);
            dbManager.AddParameter("@Note", Note);
            dbManager.AddParameter("@UserID", userId, SqlDbType.Int);
            

            return dbManager.ExecuteNonQueryWithPrepare("UpdateWorkOnSite");
        }
        catch (Exception ex)
        {
            return false;
        }
    }

	/// <summary>
	/// Reads one work-on-site row by id as a DataTable, which is empty when no row matches.
	/// </summary>
	[WebMethod(Description = "")]
	public DataTable GetWorkOnSite(int workOnSiteId)
	{
		DbManager dbManager = new DbManager();

		dbManager.CommandType = CommandType.Text;

		dbManager.AddParameter("@WorkOnSiteID", workOnSiteId, SqlDbType.Int);

		string sql = "SELECT WorkOnSiteID,ControllerID,StartTime,EndTime,BlockAlarms,Note FROM WorkOnSite WHERE WorkOnSiteID = @WorkOnSiteID";

		return dbManager.ExecuteQueryWithPrepare(sql);
	}
    
    /// <summary>
    /// Marks one controller alarm as acknowledged by the given user. The acknowledge date is taken
    /// from the database server clock by GETDATE().
    /// </summary>
    [WebMethod(Description = "Update ack")]
    public bool AcknowledgeAlarm(int controllerAlarmId, int userId)
    {
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@ControllerAlarmID", controllerAlarmId, SqlDbType.Int);
            dbManager.AddParameter("@AcknowledgedUserID", userId, SqlDbType.Int);

            string sql = @"
                update D_ControllerAlarms set Acknowledged = 1, AcknowledgedUserID = @AcknowledgedUserID, AcknowledgeDate = GETDATE() where ControllerAlarmID = @ControllerAlarmID
            ";

            return dbManager.ExecuteNonQueryWithPrepare(sql);
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Acknowledges an alarm instance in a per-object table whose name is built from objectName. A
    /// null or empty name, or one containing any character other than a letter, digit or
    /// underscore, returns false before a query is built.
    /// </summary>
    [WebMethod(Description = "Update Object ack")]
    public bool AcknowledgeObjectAlarm(int alarmInstanceId, int userId, string objectName)
    {
        try
        {
            if (!Regex.IsMatch(objectName ?? string.Empty, "^[A-Za-z0-9_]+$"))
                return false;

            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

            // With objectName "Abc", instance 7 and user 2 this yields UPDATE D_AbcAlarms SET
            // Acknowledged = 1, AcknowledgedUserID = 2 WHERE AbcAlarmInstanceID = 7. The ids are
            // ints formatted into the text, and unlike AcknowledgeAlarm no acknowledge date is
            // set.
            string sql = string.Format(@"UPDATE D_{0}Alarms SET Acknowledged = 1, AcknowledgedUserID = {2} WHERE {0}AlarmInstanceID = {1}", objectName, alarmInstanceId, userId);

            return dbManager.ExecuteNonQuery(sql);
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Looks up an alarm's instance id in the D_{objectName}Alarms table by its GUID, applying the
    /// same name check as AcknowledgeObjectAlarm. Returns -1 on a rejected name, on no match or on
    /// any exception.
    /// </summary>
    [WebMethod(Description = "Get AlarmInstanceId by statusAlarmGuid")]
    public int GetAlarmInstanceId(string statusAlarmGuid, string objectName)
    {
        try
        {
            if (!Regex.IsMatch(objectName ?? string.Empty, "^[A-Za-z0-9_]+$"))
                return -1;

            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@GUID", statusAlarmGuid, SqlDbType.NVarChar);

            string sql = string.Format(@"select {0}AlarmInstanceID from D_{0}Alarms where [GUID] = @GUID", objectName);

            DataTable dataTable = dbManager.ExecuteQueryWithPrepare(sql);

            // Scans row by row and column by column and returns the first cell whose text parses
            // as an int. A DBNull cell gives empty text, fails TryParse and is skipped. With one
            // matching row holding 42 the result is 42; with no rows the loops do nothing and -1
            // is returned.
            foreach (var item in dataTable.Rows)
            {
                foreach (var col in dataTable.Columns)
                {
                    int val = 0;
                    if (int.TryParse(((DataRow)item)[((System.Data.DataColumn)col)]?.ToString()??"-1", out val))
                    {
                        return val;
                    }
                }
            }

            return -1;
        }
        catch (Exception ex)
        {
            return -1;
        }
    }

    /// <summary>
    /// Same lookup as GetAlarmInstanceId but against the fixed D_ControllerAlarms table, returning
    /// the ControllerAlarmID of the row with the given GUID, or -1.
    /// </summary>
    [WebMethod(Description = "Get ControllerAlarmId by statusAlarmGuid")]
    public int GetControllerAlarmId(string statusAlarmGuid)
    {
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@GUID", statusAlarmGuid, SqlDbType.NVarChar);

            string sql = @"select ControllerAlarmID from D_ControllerAlarms where [GUID] = @GUID";

            DataTable dataTable = dbManager.ExecuteQueryWithPrepare(sql);

            foreach (var item in dataTable.Rows)
            {
                foreach (var col in dataTable.Columns)
                {
                    int val = 0;
                    if ( int.TryParse( ((DataRow)item)[((System.Data.DataColumn)col)]?.ToString() ?? "-1", out val ) )
                    {
                        return val;
                    }
                }
            }

            return -1;
        }
        catch (Exception ex)
        {
            return -1;
        }
    }

    /// <summary>
    /// Replaces the block rules for one controller and error id in D_ControllerBlockedAlarms. Each
    /// given detector or signal group number is blocked as its own row with ParameterName
    /// 'detector' or 'signalgroup'. When both arrays are empty, one row without a parameter blocks
    /// the error for the whole controller. The returned flag is the result of the last statement
    /// run, and a null array throws and yields false.
    /// </summary>
    [WebMethod(Description = "Update blocked")]
    public bool BlockAlarm(int controllerId, int controllerErrorId, DateTime startTime, DateTime expirationTime, int userId, bool removeActiveInstances, int[] dtlist, int[] sglist)
    {
		bool ret = false;
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;
			string sql = "";


			// Delete phase. With dtlist {3,5} and an empty sglist, this removes the detector rows
			// for 3 and 5 and then the unparameterised row. Signal group rows for the same error
			// are left in place.
			if (dtlist.Length > 0 || sglist.Length > 0)
			{
				// remove old parameters
				if (dtlist.Length > 0)
				{
					foreach (var dt in dtlist)
					{
						// The full parameter set is added again before every statement in this
						// method, each time right before the statement that uses it.
						dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
						dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
						dbManager.AddParameter("@ParameterValue", dt, SqlDbType.Variant);

						sql = @"
							delete from D_ControllerBlockedAlarms where ControllerID = @ControllerID and ControllerErrorID = @ControllerErrorID and ParameterName = 'detector' and ParameterValue = @ParameterValue
						";

						ret = dbManager.ExecuteNonQueryWithPrepare(sql);
					}
				}

				if (sglist.Length > 0)
				{
					foreach (var sg in sglist)
					{
						dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
						dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
						dbManager.AddParameter("@ParameterValue", sg, SqlDbType.Variant);

						sql = @"
							delete from D_ControllerBlockedAlarms where ControllerID = @ControllerID and ControllerErrorID = @ControllerErrorID and ParameterName = 'signalgroup' and ParameterValue = @ParameterValue
						";

						ret = dbManager.ExecuteNonQueryWithPrepare(sql);
					}
				}

				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);

				// Removes any earlier whole-controller block, so it does not remain alongside the
				// per-parameter rows inserted below.
				sql = @"
					delete from D_ControllerBlockedAlarms where ControllerID = @ControllerID and ControllerErrorID = @ControllerErrorID AND ParameterName IS NULL 
				";

				ret = dbManager.ExecuteNonQueryWithPrepare(sql);
			}
			else
			{
				// No parameters given: every block row for this controller and error,
				// parameterised or not, is removed before the single whole-controller row is
				// inserted.
				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);

				sql = @"
					delete from D_ControllerBlockedAlarms where ControllerID = @ControllerID and ControllerErrorID = @ControllerErrorID
				";

				ret = dbManager.ExecuteNonQueryWithPrepare(sql);
			}


			// Insert phase, mirroring the delete phase. Continuing the example, two rows are
			// inserted with ParameterName 'detector' and values 3 and 5, all sharing the same
			// start, expiration and user.
			if (dtlist.Length > 0 || sglist.Length > 0)
			{
				foreach (var dt in dtlist)
				{
					dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
					dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
					dbManager.AddParameter("@StartTime", startTime, SqlDbType.DateTime);
					dbManager.AddParameter("@ExpirationTime", expirationTime, SqlDbType.DateTime);
					dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);
					// Sent as SqlDbType.Variant; UnblockAlarm compares this column after a CAST to
					// int.
					dbManager.AddParameter("@ParameterValue", dt, SqlDbType.Variant);

					sql = @"
				INSERT INTO [dbo].[D_ControllerBlockedAlarms]
						   ([ControllerID]
						   ,[ControllerErrorID]
						   ,[StartTime]
						   ,[ExpirationTime]
						   ,[LockUserID]
						   ,[ParameterName]
						   ,[ParameterValue])
					 VALUES
						   (@ControllerID
						   ,@ControllerErrorID
						   ,@StartTime
						   ,@ExpirationTime
						   ,@LockUserID
						   ,'detector'
						   ,@ParameterValue)
				";

					ret = dbManager.ExecuteNonQueryWithPrepare(sql);
				}

				foreach (var sg in sglist)
				{
					dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
					dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
					dbManager.AddParameter("@StartTime", startTime, SqlDbType.DateTime);
					dbManager.AddParameter("@ExpirationTime", expirationTime, SqlDbType.DateTime);
					dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);
					dbManager.AddParameter("@ParameterValue", sg, SqlDbType.Variant);

					sql = @"
				INSERT INTO [dbo].[D_ControllerBlockedAlarms]
						   ([ControllerID]
						   ,[ControllerErrorID]
						   ,[StartTime]
						   ,[ExpirationTime]
						   ,[LockUserID]
						   ,[ParameterName]
						   ,[ParameterValue])
					 VALUES
						   (@ControllerID
						   ,@ControllerErrorID
						   ,@StartTime
						   ,@ExpirationTime
						   ,@LockUserID
						   ,'signalgroup'
						   ,@ParameterValue)
				";

					ret = dbManager.ExecuteNonQueryWithPrepare(sql);
				}
			} 
			else
			{
				// no parameters, full controller alarm blocking
				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
				dbManager.AddParameter("@StartTime", startTime, SqlDbType.DateTime);
				dbManager.AddParameter("@ExpirationTime", expirationTime, SqlDbType.DateTime);
				dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);

				// Omits ParameterName and ParameterValue, which gives the row shape that the
				// ParameterName IS NULL delete above targets.
				sql = @"
                insert into D_ControllerBlockedAlarms (ControllerID,ControllerErrorID,StartTime,ExpirationTime,LockUserID)
                values (@ControllerID,@ControllerErrorID,@StartTime,@ExpirationTime,@LockUserID)
				";

				ret = dbManager.ExecuteNonQueryWithPrepare(sql);
			}

            // Optionally hands the controller and error id to the AlarmBlockIfNeeded procedure.
            // The command type switches to StoredProcedure only here, after all the text
            // statements, and the procedure's result replaces ret.
            if (removeActiveInstances == true)
            {
                dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
                dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);

				dbManager.CommandType = CommandType.StoredProcedure;

				ret = dbManager.ExecuteNonQueryWithPrepare("AlarmBlockIfNeeded");
            }

			

			return ret;
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Replaces the block row for one detection unit alarm by deleting any existing row, then
    /// inserting a new one with the given period and user. The delete's result is overwritten by
    /// the insert's.
    /// </summary>
    [WebMethod(Description = "Update blocked")]
    public bool BlockDetectionUnitAlarm(int detectionUnitId, int DetectionUnitAlarmId, DateTime startTime, DateTime expirationTime, int userId, bool removeActiveInstances)
    {
		bool ret = false;
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

			dbManager.AddParameter("@DetectionUnitID", detectionUnitId, SqlDbType.Int);
			dbManager.AddParameter("@DetectionUnitAlarmID", DetectionUnitAlarmId, SqlDbType.Int);

			string sql = @"
                DELETE FROM D_DetectionUnitBlockedAlarms WHERE DetectionUnitID = @DetectionUnitID AND DetectionUnitAlarmID = @DetectionUnitAlarmID
            ";

			ret = dbManager.ExecuteNonQueryWithPrepare(sql);


			dbManager.AddParameter("@DetectionUnitID", detectionUnitId, SqlDbType.Int);
            dbManager.AddParameter("@DetectionUnitAlarmID", DetectionUnitAlarmId, SqlDbType.Int);
            dbManager.AddParameter("@StartTime", startTime, SqlDbType.DateTime);
            dbManager.AddParameter("@ExpirationTime", expirationTime, SqlDbType.DateTime);
            dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);

            sql = @"
                insert into D_DetectionUnitBlockedAlarms (DetectionUnitID,DetectionUnitAlarmID,StartTime,ExpirationTime,LockUserID)
                values (@DetectionUnitID,@DetectionUnitAlarmID,@StartTime,@ExpirationTime,@LockUserID)
            ";

			ret = dbManager.ExecuteNonQueryWithPrepare(sql);
			 

            // When requested, also flags the unit's still-open alarm instances, those with a null
            // AlarmEndTime, as blocked by this user. Closed instances are left unchanged, and this
            // update's result becomes the return value.
            if (removeActiveInstances == true)
            {
                dbManager.AddParameter("@DetectionUnitID", detectionUnitId, SqlDbType.Int);
                dbManager.AddParameter("@DetectionUnitAlarmID", DetectionUnitAlarmId, SqlDbType.Int);
                dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);


                ret = dbManager.ExecuteNonQueryWithPrepare(@"
                    UPDATE D_DetectionUnitAlarms set Blocked = 1, BlockedUserID = @LockUserID 
	                where DetectionUnitID = @DetectionUnitID and DetectionUnitAlarmID = @DetectionUnitAlarmID and AlarmEndTime is null");
            }

			return ret;
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Generic form of BlockDetectionUnitAlarm in which ObjectType names the tables and id columns.
    /// ObjectType must match only letters, digits and underscores, otherwise false is returned
    /// before any SQL is built.
    /// </summary>
    [WebMethod(Description = "Update blocked")]
    public bool BlockTCObjectAlarm(int Id, int AlarmId, DateTime startTime, DateTime expirationTime, int userId, bool removeActiveInstances, string ObjectType)
    {
		bool ret = false;
        try
        {
            if (!Regex.IsMatch(ObjectType ?? string.Empty, "^[A-Za-z0-9_]+$"))
                return false;

            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@ObjectID", Id, SqlDbType.Int);
            dbManager.AddParameter("@ObjectAlarmID", AlarmId, SqlDbType.Int);

			// For ObjectType "Abc" this deletes from D_AbcBlockedAlarms where AbcID and AbcAlarmID
			// match the two parameters.
			string sql = @"
                DELETE FROM D_" + ObjectType + "BlockedAlarms WHERE " + ObjectType + "ID = @ObjectID AND " + ObjectType + "AlarmID = @ObjectAlarmID\r\n            " ;

			ret = dbManager.ExecuteNonQueryWithPrepare(sql);


            dbManager.AddParameter("@ObjectID", Id, SqlDbType.Int);
            dbManager.AddParameter("@ObjectAlarmID", AlarmId, SqlDbType.Int);
            dbManager.AddParameter("@StartTime", startTime, SqlDbType.DateTime);
            dbManager.AddParameter("@ExpirationTime", expirationTime, SqlDbType.DateTime);
            dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);

            sql = @"
                insert into D_" + ObjectType + "BlockedAlarms (" + ObjectType + "ID," + ObjectType + "AlarmID,StartTime,ExpirationTime,LockUserID)\r\n                values (@ObjectID,@ObjectAlarmID,@StartTime,@ExpirationTime,@LockUserID)\r\n            ";

			ret = dbManager.ExecuteNonQueryWithPrepare(sql);
			

            // Marks open instances in D_{ObjectType}Alarms as blocked, as BlockDetectionUnitAlarm
            // does for detection units.
            if (removeActiveInstances == true)
            {
                dbManager.AddParameter("@ObjectID", Id, SqlDbType.Int);
                dbManager.AddParameter("@ObjectAlarmID", AlarmId, SqlDbType.Int);
                dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);


                ret = dbManager.ExecuteNonQueryWithPrepare(@"
                    UPDATE D_" + ObjectType + @"Alarms set Blocked = 1, BlockedUserID = @LockUserID 

                    where " + ObjectType + "ID = @ObjectID and " + ObjectType + "AlarmID = @ObjectAlarmID and AlarmEndTime is null");
            }

			return ret;
		}
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Returns at most one work-on-site row for the controller whose StartTime to EndTime range
    /// contains the check time; BETWEEN includes both ends. A null When uses the server's
    /// GETDATE(); otherwise When is written into the SQL text as a quoted literal.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetActiveControllerWorkOnSite(int controllerId, DateTime? When)
    {
        DbManager dbManager = new DbManager();

        dbManager.CommandType = CommandType.Text;

        dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

        string getDate = " GETDATE() ";

        if (When != null)
            getDate = " '" + ((DateTime)When).ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fff'Z'").Replace("Z", "") + "' ";

        string sql = "SELECT TOP 1 StartTime, EndTime, BlockAlarms, Note FROM WorkOnSite WHERE ControllerID = @ControllerID AND " + getDate + " BETWEEN StartTime AND EndTime";

        return dbManager.ExecuteQueryWithPrepare(sql);
    }

    /// <summary>
    /// Clears the block flag and blocking user of one controller alarm instance, and returns false
    /// on any exception.
    /// </summary>
    [WebMethod(Description = "Update unblocked")]
    public bool UnblockAlarmInstance(int controllerAlarmId, int userId)
    {
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@ControllerAlarmID", controllerAlarmId, SqlDbType.Int);

            string sql = @"
                update D_ControllerAlarms set Blocked = 0, BlockedUserID = null  where ControllerAlarmID = @ControllerAlarmID
            ";

            return dbManager.ExecuteNonQueryWithPrepare(sql);
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Removes block rows for a controller and error id, either per detector and signal group
    /// number or, with both arrays empty, all rows for that pair. If the last delete reports
    /// success, every alarm instance of that controller and error is then unblocked in
    /// D_ControllerAlarms, whichever parameters were given.
    /// </summary>
    [WebMethod(Description = "Update unblocked")]
    public bool UnblockAlarm(int controllerId, int controllerErrorId, int userId, int[] dtlist, int[] sglist)
    {
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            bool ret = false;
			string q = string.Empty;

			if (dtlist.Length > 0 || sglist.Length > 0)
			{
				foreach (var dt in dtlist)
				{
					dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
					dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
					dbManager.AddParameter("@ParameterValue", dt, SqlDbType.Int);

					// ParameterValue is CAST to int before being compared with the int parameter.
					q = "delete from D_ControllerBlockedAlarms where ControllerErrorID = @ControllerErrorID and ControllerID = @ControllerID AND ParameterName = 'detector' AND CAST(ParameterValue as int) = @ParameterValue";

					ret = dbManager.ExecuteNonQueryWithPrepare(q);
				}

				foreach (var sg in sglist)
				{
					dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
					dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
					dbManager.AddParameter("@ParameterValue", sg, SqlDbType.Int);

					q = "delete from D_ControllerBlockedAlarms where ControllerErrorID = @ControllerErrorID and ControllerID = @ControllerID AND ParameterName = 'signalgroup' AND CAST(ParameterValue as int) = @ParameterValue";

					ret = dbManager.ExecuteNonQueryWithPrepare(q);
				}
			}
			else
			{
				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);

				// This single statement deletes the parameterised rows and the whole-controller
				// row alike.
				q = "delete from D_ControllerBlockedAlarms where ControllerErrorID = @ControllerErrorID and ControllerID = @ControllerID";

				ret = dbManager.ExecuteNonQueryWithPrepare(q);
			}

			// Stays false, and is returned as false, when the last delete did not succeed.
			bool result = false;
			if (ret == true)
			{
				// The controller and error ids are passed here under the ObjectID and
				// ObjectAlarmID names used by the UPDATE below.
				dbManager.AddParameter("@ObjectID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ObjectAlarmID", controllerErrorId, SqlDbType.Int);

				q = "UPDATE D_ControllerAlarms SET Blocked = 0, BlockedUserID = NULL WHERE ControllerErrorID = @ObjectAlarmID AND ControllerID = @ObjectID";

                result = dbManager.ExecuteNonQueryWithPrepare(q);
			}

			return result;
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Sets the block flag on one controller alarm instance and records the user as the blocking
    /// user.
    /// </summary>
    [WebMethod(Description = "Update blocked")]
    public bool BlockAlarmInstance(int controllerAlarmId, int userId)
    {
        try
        {
            DbManager dbManager = new DbManager();

            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@ControllerAlarmID", controllerAlarmId, SqlDbType.Int);
            dbManager.AddParameter("@LockUserID", userId, SqlDbType.Int);

            string sql = @"
                update D_ControllerAlarms set Blocked = 1, BlockedUserID = @LockUserID  where ControllerAlarmID = @ControllerAlarmID
            ";

            return dbManager.ExecuteNonQueryWithPrepare(sql);
        }
        catch (Exception ex)
        {
            return false;
        }
    }


	/// <summary>
	/// Runs the GetVideoStorage procedure for the From and To range and returns its result set.
	/// </summary>
	[WebMethod(Description = "")]
	public DataTable GetVideoStorage(DateTime dateFrom, DateTime dateTo)
	{
		DbManager dbManager = new DbManager();

		dbManager.CommandType = CommandType.StoredProcedure;

		dbManager.AddParameter("@From", dateFrom);
        dbManager.AddParameter("@To", dateTo);
        
        return dbManager.ExecuteQuery("GetVideoStorage");
	}


    /// <summary>
    /// Lists the distinct alarm codes and descriptions of camera alarms whose type has an
    /// EventTypeID, ordered by description.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetCameraAlarmCode()
    {
        DbManager dbManager = new DbManager();

        dbManager.CommandType = CommandType.Text;

        return dbManager.ExecuteQuery(@"  
			SELECT DISTINCT AlarmCode, AlarmDescription
			FROM CameraAlarms A
			INNER JOIN CameraAlarmTypes	T ON T.CameraAlarmTypeID = A.CameraAlarmTypeID
			AND T.EventTypeID IS NOT NULL ORDER BY A.AlarmDescription
        ");
    }

    /// <summary>
    /// Runs SOSRCountDevices with the user id. No CommandType is set here, so the call relies on
    /// DbManager's default command type.
    /// </summary>
    [WebMethod(Description = "Count any devices of Status Report Controllers and System Overview")]
    public DataTable SOSRCountDevices(int userID)
    {
        DbManager dbManager = new DbManager();

        dbManager.AddParameter("@UserID", userID, SqlDbType.Int);

        return dbManager.ExecuteQuery("SOSRCountDevices");
    }

    #endregion
}
