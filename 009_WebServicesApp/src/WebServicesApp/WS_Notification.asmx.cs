/*
 * Serves notification, situation, event and alarm data to web clients as ASMX web methods. Most
 * methods create a DbManager, add named parameters and run one SQL text. They return the resulting
 * DataTable, or a bool from the update. DbManager instances built with omniaConnString or
 * gartatroConnString use those configured connections; the others use whatever the parameterless
 * DbManager constructor selects. GetNotifications and GetSituationNotifications then fill
 * placeholder columns on each row with the linked object's code, description and WGS84
 * coordinates, using GetPKFromObjectTableName and GetUITableFromObjectTableName.
 * GetEventNotifications reads from the shared TrafficEventManagerWebClient instance, configuring
 * it from system parameters when it is not yet initialized.
 */
using System.Web.Services;

using System.Data;
using CommonLibrary;
using WebServicesApp.Utility;

using System;
using System.Linq;
using DataRowExtensions = System.Data.DataRowExtensions;
using WebServicesApp.Utility.Security;
using TrafficEventManagerClient.Dto;
using JalneTia;
using System.Configuration;
using System.Collections.Generic;
using TrafficEventManagerClient;
using Braroro.Elvovia.TrafficEventManagerClient;
using System.Data.SqlClient;

namespace WebServicesApp
{
    /// <summary>
    /// Descrizione di riepilogo per WS_Notification
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WS_Notification : System.Web.Services.WebService
    {
        #region OMNIA NOTIFICATION

        /// <summary>
        /// Set a notification as acknoledged. It returns True if the notification has been successfully acknowledged
        /// </summary>
        /// <param name="notificationId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        [WebMethod(Description = "Set a notification as acknoledged. It returns True if the notification has been successfully acknowledged")]
        public bool SetAsAcknowledged(int notificationId, int userId)
        {
            // Each call gets its own DbManager, and both parameters are added before the SQL runs.
            var dbManager = new DbManager(omniaConnString);
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@UserID", userId);
            dbManager.AddParameter("@NotificationID", notificationId);

            // No filter excludes rows that are already acknowledged. Calling again for the same id
            // overwrites the user and time and still counts as a matched row.
            string strQuery = @"
                UPDATE [dbo].[Notifications] 
                SET AcknowledgeUserId = @UserID, AcknowledgeDatetime = GETDATE()
                WHERE NotificationID = @NotificationID";



            // numRow receives the affected-row count through the ref argument. The method returns
            // true only when execution succeeded and at least one row matched, so an unknown
            // notificationId yields false.
            int numRow = 0;
            return dbManager.ExecuteNonQuery(strQuery, ref numRow) && numRow > 0;
        }

        /// <summary>
        /// Static field, evaluated once when the class is first used. If the config has no entry
        /// under this name, the indexer returns null and reading ConnectionString throws, so type
        /// initialization fails.
        /// </summary>
        static string omniaConnString = System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString;

        /// <summary>
        /// Get all the notifications
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "Get all the notifications")]
        public DataTable GetNotifications(int userId)
        {
            // The same dbManager is reused below for the per-row lookup queries.
            var dbManager = new DbManager(omniaConnString);
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@UserID", userId);

            // Returns only unacknowledged notifications that are addressed to the user directly or
            // to any group the user belongs to. The four '' columns are placeholders that the loop
            // below overwrites for rows linked to an object.
            string strQuery = @"SELECT 
                    N.NotificationID,
	                N.AcknowledgeDatetime,
	                N.AcknowledgeUserId,
	                N.CreationDatetime,
	                N.GroupID,
	                N.NotificationDatetime,
	                NP.Priority,
	                NS.Description as NotificationStatusDescription,
	                NT.Name as NotificationType,
                    NT.NotificationTypeID,
	                N.ObjectReferenceID,
	                N.ObjectTypeID,
	                N.Subject,
	                N.Text,
	                N.UserID,
                    NI.Icon as Base64Icon,
                    OT.[Table] as ObjectTable,
	                '' as WGS84Latitude,
	                '' as WGS84Longitude,
	                '' as ObjectExternalCode,
	                '' as ObjectDescription
                FROM [dbo].[Notifications] N
                LEFT JOIN [dbo].[NotificationIcons] NI on N.NotificationIconID = NI.NotificationIconID
                LEFT JOIN [dbo].[NotificationPriorities] NP on N.NotificationPriorityID = NP.NotificationPriorityID
                LEFT JOIN [dbo].[NotificationStatus] NS on N.NotificationStatusID = NS.NotificationStatusID
                LEFT JOIN [dbo].[NotificationTypes] NT on N.NotificationTypeID = NT.NotificationTypeID
                LEFT JOIN [dbo].[ObjectTypes] OT on N.ObjectTypeID = OT.ObjectTypeID
				WHERE 
					AcknowledgeUserId IS NULL AND 
				((N.UserID is not null and N.UserID = @UserID) or (N.GroupID is not null and N.GroupID in (select GroupId from dbo.UserGroups UG where UG.UserId = @UserID)))";

            // A null result is passed straight back to the caller rather than turned into an empty
            // table.
            var dt = dbManager.ExecuteQuery(strQuery);

            if (dt == null)
                return null;

            //lettura x, y
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows are changed in place, so the returned table carries the enrichment.
                DataRow dr = dt.Rows[i];

                //prendo il nome della tabella relativa all'oggetto
                string objectTableName = dr["ObjectTable"] == DBNull.Value ? null : dr["ObjectTable"] as string;
                //prendo il riferimento all'oggetto
                int? objectRerferenceKey = dr["ObjectReferenceID"] == DBNull.Value ? null : (int?)dr["ObjectReferenceID"];

                // A row whose ObjectTypeID found no ObjectTypes entry, or that has no
                // ObjectReferenceID, keeps its empty placeholder strings.
                if (!String.IsNullOrEmpty(objectTableName) && objectRerferenceKey.HasValue)
                {
                    //notifiche lato Omnia (collegate a specifici oggetti)
                    var primaryKey = GetPKFromObjectTableName(objectTableName);
                    // The key column comes from the table name, e.g. dbo.Controllers gives
                    // ControllerId. Table name, key column and id are written into the SQL text
                    // rather than passed as parameters. This lookup runs before any key swap, so
                    // it always describes the original object.
                    DataTable dt2 = dbManager.ExecuteQuery(@"
                            SELECT
	                            ExternalCode,
	                            Description
                            FROM " + objectTableName + @"
                            where " + primaryKey + " = " + objectRerferenceKey.Value.ToString());

                    // Detection units and controllers have their coordinates in
                    // dbo.UI_Intersections, so their key must be switched to the related
                    // intersection before the coordinate query.
                    if (objectTableName == "dbo.DetectionUnits" || objectTableName == "dbo.Controllers")
                    {
                        // For dbo.Controllers this searches dbo.Intersections by ControllerId. For
                        // dbo.DetectionUnits it reads the IntersectionID column of the detection
                        // unit itself.
                        DataTable dtIntersection = dbManager.ExecuteQuery(@"
                            SELECT top(1)
	                            IntersectionID
                            FROM " + (objectTableName == "dbo.Controllers" ? "dbo.Intersections" : objectTableName) + @"
                            where " + primaryKey + " = " + objectRerferenceKey.Value.ToString());

                        // When no intersection row is found, the key and the key column stay
                        // unchanged. The coordinate query below then runs against
                        // dbo.UI_Intersections with the original key column.
                        if (dtIntersection != null && dtIntersection.Rows != null && dtIntersection.Rows.Count > 0)
                        {
                            // A NULL IntersectionID becomes -1, so the coordinate lookup searches
                            // for id -1 instead of failing on the parse.
                            objectRerferenceKey = Int32.Parse(dtIntersection.Rows[0]["IntersectionID"] == DBNull.Value ? "-1" : dtIntersection.Rows[0]["IntersectionID"].ToString());
                            primaryKey = "IntersectionID";
                        }
                    }

                    // Only the first matching row is used. If the object row is missing, the
                    // placeholders stay empty.
                    if (dt2 != null && dt2.Rows != null && dt2.Rows.Count > 0)
                    {
                        dr["ObjectExternalCode"] = dt2.Rows[0]["ExternalCode"];
                        dr["ObjectDescription"] = dt2.Rows[0]["Description"];
                    }

                    // Generic rule: for example, dbo.Sensors with reference 7 reads dbo.UI_Sensors
                    // where SensorId = 7. For controllers and detection units, the table becomes
                    // dbo.UI_Intersections with the swapped key.
                    var coordinateTableName = GetUITableFromObjectTableName(objectTableName);
                    DataTable dt3 = dbManager.ExecuteQuery(@"
                            SELECT
	                            WGS84Longitude,
	                            WGS84Latitude
                            FROM " + coordinateTableName + @"
                            where " + primaryKey + " = " + objectRerferenceKey.Value.ToString());

                    // Coordinates are copied from the first row only. With no row, the ''
                    // placeholders remain.
                    if (dt3 != null && dt3.Rows != null && dt3.Rows.Count > 0)
                    {
                        dr["WGS84Longitude"] = dt3.Rows[0]["WGS84Longitude"];
                        dr["WGS84Latitude"] = dt3.Rows[0]["WGS84Latitude"];
                    }
                }
            }

            // Same table as queried, with placeholders filled where a lookup succeeded.
            return dt;
        }

        /// <summary>
        /// Get all the actions associated to a specific notification type
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "Get all the actions associated to a specific notification type")]
        public DataTable GetActions(int notificationTypeId)
        {
            // LEFT JOINs keep actions that have no icon or command, and those columns come back as
            // NULL. A type with no actions yields an empty table.
            var dbManager = new DbManager(omniaConnString);
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@NotificationTypeID", notificationTypeId);

            string strQuery = @"SELECT 
                    NA.NotificationActionID,
                    NAI.Icon as Base64Icon,
                    NA.Description,
                    NAC.Command
                FROM [dbo].[NotificationActions] NA
                LEFT JOIN [dbo].[NotificationActionIcons] NAI ON NA.[NotificationActionIconID] = NAI.[NotificationActionIconID]
                LEFT JOIN [dbo].[NotificationActionCommands] NAC on NA.[NotificationActionCommandID] = NAC.[NotificationActionCommandID]
                WHERE NA.NotificationTypeId = @NotificationTypeID";

            var dt = dbManager.ExecuteQuery(strQuery);
            return dt;
        }

        /// <summary>
        /// Returns the primary key of a table related to a specific object (given its table name)
        /// es: DetectionUnits => DetectionUnitId
        ///     Controllers => ControllerId
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private string GetPKFromObjectTableName(string tableName)
        {
            // Replace removes every "dbo." occurrence. Substring then drops the last character and
            // Id is appended: dbo.Controllers → Controllers → Controller → ControllerId. A name
            // that is empty after stripping makes Substring(0, -1) throw
            // ArgumentOutOfRangeException.
            string normalizedTableName = tableName.Replace("dbo.", string.Empty);

            //regola generale: la chiave primaria = [tableName senza l'ultimo carattere + "Id"]
            return normalizedTableName.Substring(0, normalizedTableName.Length - 1) + "Id";
        }

        /// <summary>
        /// Returns the UI table related to a specific asset table
        /// es: Controller => UI_Intersections
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private string GetUITableFromObjectTableName(string tableName)
        {
            //trattamento speciale
            if (tableName == "dbo.DetectionUnits" || tableName == "dbo.Controllers")
                return "dbo.UI_Intersections";

            // Every "dbo." occurrence gets the UI_ prefix after it. A name without "dbo." is
            // returned unchanged.
            string uiAssetTable = tableName.Replace("dbo.", "dbo.UI_");

            //regola generale: aggiungo "UI_" dopo dbo. es: dbo.DetectionUnits => dbo.UI_DetectionUnits
            return uiAssetTable;
        }

        /// <summary>
        /// Read once, like omniaConnString. Only AssignNotificationEvent uses it.
        /// </summary>
        static string gartatroConnString = System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
        #endregion

        #region EVENT NOTIFICATION

        /// <summary>
        /// Returns active, unmerged events with source OPERATOR. By default it returns only
        /// unassigned ones, and notAssigned = false drops that filter.
        /// </summary>
        [WebMethod(Description = "Get event notifications")]
        public DataTable GetEventNotifications(bool notAssigned = true)
        {
            // Created on every call but only used when the shared client still needs configuring.
            var wsConfig = new WS_Configuration();

            // Process-wide instance. The block below runs only while IsInitialized is false.
            TrafficEventManagerWebClient tmClient = TrafficEventManagerWebClient.Instance;

            if (!tmClient.IsInitialized)
            {
                // Each row of the TrafficEventManager section holds a ParamName and a ParamValue.
                // Every First call below throws InvalidOperationException if its name is missing.
                var pars = wsConfig.GetSystemParametersBySection("TrafficEventManager").AsEnumerable();
                // Password and ClientSecretId are stored encrypted and are decrypted here before
                // being placed in the OAuth configuration.
                Crypter crypter = new Crypter();

                // The two boolean flags are true only when the stored value is exactly "1"; any
                // other text, including "true", gives false.
                OAuthConfig config = new OAuthConfig(pars.First(x => x.Field<string>("ParamName").Equals("Username")).Field<string>("ParamValue"),
                crypter.Decrypt(pars.First(x => x.Field<string>("ParamName").Equals("Password")).Field<string>("ParamValue")),
                pars.First(x => x.Field<string>("ParamName").Equals("AccessTokenUrl")).Field<string>("ParamValue"),
                pars.First(x => x.Field<string>("ParamName").Equals("ClientId")).Field<string>("ParamValue"),
                crypter.Decrypt(pars.First(x => x.Field<string>("ParamName").Equals("ClientSecretId")).Field<string>("ParamValue")),
                pars.First(x => x.Field<string>("ParamName").Equals("IsAuthEnabled")).Field<string>("ParamValue").Equals("1"),
                pars.First(x => x.Field<string>("ParamName").Equals("BypassCertificateValidation")).Field<string>("ParamValue").Equals("1"));

                // Only BaseUri comes from the parameters, and Endpoints is left as an empty
                // dictionary.
                TrafficEventManagerClientConfig trafficEventManagerClientConfig = new TrafficEventManagerClientConfig
                {
                    BaseUri = pars.First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue"),
                                Endpoints = new Dictionary<string, string>
                                {

                                }
                };

                // The client returned by GetInstance is the one queried in this call.
                tmClient = TrafficEventManagerWebClient.GetInstance(new OAuthTrafficEventManager(config), trafficEventManagerClientConfig);
            }

            // Three filters are fixed and only OnlyNotAssigned follows the argument.
            var res = tmClient.GetEventInstances(new EvtQuery
            {
                OnlyActive = true,
                OnlyNotAssigned = notAssigned,
                OnlyNotMerged = true,
                Source= "OPERATOR"
            });

            // A failed call gives null, not an empty table, so callers must tell the two apart.
            if (!res.Success)
                return null;

            // Each event becomes one EventNotificationDto row, and StartTime is converted to the
            // server's local time. An event with no StartTime makes .Value throw
            // InvalidOperationException. ToDataTable turns the sequence into the returned table.
            return res.Value.Events.Select(x => new EventNotificationDto
            {
                details = x.Details,
                eventCode = x.EventCode,
                eventInstanceId = x.EventInstanceId,
                eventTitle = x.EventTitle,
                iconName = x.IconName,
                notes = x.Notes,
                severity = x.Severity,
                startTime = x.StartTime.Value.ToLocalTime(),
                x = x.X,
                y = x.Y
            }).ToDataTable();
        }

        /// <summary>
        /// Assigns an event by copying its current instance into a new instance that carries the
        /// assignee. The method returns nothing.
        /// </summary>
        [WebMethod(Description = "Assign NotificationEvent")]
        public void AssignNotificationEvent(string eventCode, int eventAssigneeId)
        {
            DbManager dbManager = new DbManager(gartatroConnString);
            dbManager.CommandType = CommandType.Text;
            // The event code is sent as VarChar(90) and the assignee id as VarChar(10).
            dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
            dbManager.AddParameter("@ASSIGNEEUSERID", eventAssigneeId, SqlDbType.VarChar, 10);

            // Runs only when the event's current instance has status 'A' and no assignee (NULL or
            // 0). Steps, in order: archive every instance of the event code; insert a copy of the
            // current instance with archived = 0, updateTime = now and the new assignee; point
            // D_EVT_EVENT at the instance with the highest id for that code. Archiving must come
            // first, otherwise the new copy would be archived too.
            var sql = @"
                if exists(select e.eventCode from D_EVT_EVENT e 
	                            join D_EVT_EVENTINSTANCE ei on ei.eventInstanceId = e.eventInstanceId
                            where e.eventCode = @EVENTCODE and ei.status = 'A' and (ei.assigneeUserId is NULL OR ei.assigneeUserId = 0)
                )
                        BEGIN

                      Update D_EVT_EVENTINSTANCE SET archived = 1 WHERE eventCode = @EVENTCODE

                      insert into D_EVT_EVENTINSTANCE (
                          [eventCode]
                          ,[situationId]
                          ,[status]
                          ,[archived]
                          ,[valid]
                          ,[creatorUserId]
                          ,[validatorUserId]
                          ,[validFrom]
                          ,[validTo]
                          ,[updateTime]
                          ,[startTime]
                          ,[stopTime]
                          ,[visible]
                          ,[simulated]
                          ,[predicted]
                          ,[priority]
                          ,[severity]
                          ,[source]
                          ,[supplierCode]
                          ,[eventTypeId]
                          ,[eventSubtypeId]
                          ,[notes]
                          ,[roadName]
                          ,[roadCode]
                          ,[placeName]
                          ,[secondPlaceName]
                          ,[streetName]
                          ,[directionName]
                          ,[bearing]
                          ,[locationType]
                          ,[x]
                          ,[y]
                          ,[srs]
                          ,[arcId]
                          ,[tmcCid]
                          ,[tmcTabCd]
                          ,[tmcRoadLcd]
                          ,[tmcDirection]
                          ,[tmcPriPointLcd]
                          ,[tmcPriDistance]
                          ,[tmcSecPointLcd]
                          ,[tmcSecDistance]
                          ,[mpkGeocode]
                          ,[mpkCountryCode]
                          ,[mpkPlace]
                          ,[mpkPostCode]
                          ,[mpkRegion]
                          ,[mpkStreetName]
                          ,[mpkHouseNumber]
                          ,[datex2Status]
                          ,[onBothDir]
                          ,[id_evtModel]
                          ,[details]
                          ,[published]
                          ,[eventTitle]
                          ,[eventThirdPartyAgencyId]
                          ,[assigneeUserId])
                  select 
                           [eventCode]
                          ,[situationId]
                          ,[status]
                          ,0
                          ,[valid]
                          ,[creatorUserId]
                          ,[validatorUserId]
                          ,[validFrom]
                          ,[validTo]
                          ,GETDATE()
                          ,[startTime]
                          ,[stopTime]
                          ,[visible]
                          ,[simulated]
                          ,[predicted]
                          ,[priority]
                          ,[severity]
                          ,[source]
                          ,[supplierCode]
                          ,[eventTypeId]
                          ,[eventSubtypeId]
                          ,[notes]
                          ,[roadName]
                          ,[roadCode]
                          ,[placeName]
                          ,[secondPlaceName]
                          ,[streetName]
                          ,[directionName]
                          ,[bearing]
                          ,[locationType]
                          ,[x]
                          ,[y]
                          ,[srs]
                          ,[arcId]
                          ,[tmcCid]
                          ,[tmcTabCd]
                          ,[tmcRoadLcd]
                          ,[tmcDirection]
                          ,[tmcPriPointLcd]
                          ,[tmcPriDistance]
                          ,[tmcSecPointLcd]
                          ,[tmcSecDistance]
                          ,[mpkGeocode]
                          ,[mpkCountryCode]
                          ,[mpkPlace]
                          ,[mpkPostCode]
                          ,[mpkRegion]
                          ,[mpkStreetName]
                          ,[mpkHouseNumber]
                          ,[datex2Status]
                          ,[onBothDir]
                          ,[id_evtModel]
                          ,[details]
                          ,[published]
                          ,[eventTitle]
                          ,[eventThirdPartyAgencyId]
                          ,@ASSIGNEEUSERID 
                from D_EVT_EVENTINSTANCE 
                WHERE eventInstanceId = (select e.eventInstanceId from D_EVT_EVENT e where e.eventCode = @EVENTCODE)

	            UPDATE D_EVT_EVENT SET eventInstanceId = (
                    SELECT TOP(1) EVI.eventInstanceId 
                    FROM D_EVT_EVENTINSTANCE EVI 
                    WHERE eventCode = @EVENTCODE 
                    order by EVI.eventInstanceId DESC) WHERE eventCode = @EVENTCODE
        
                END
                ";

            // The result of ExecuteNonQuery is discarded. Callers cannot tell an assignment from a
            // skipped one, such as an event already assigned.
            dbManager.ExecuteNonQuery(sql);
        }

        #endregion

        #region ALARM NOTIFICATION

        /// <summary>
        /// objType chooses the alarm tables. An empty sessionDateTimeStartStr disables the
        /// start-time filter, and the two flags add the Acknowledged = 0 and Blocked = 0
        /// conditions.
        /// </summary>
        [WebMethod(Description = "Get alarm notifications")]
        public DataTable GetAlarmNotifications(string objType, string sessionDateTimeStartStr, bool notAcknowledged = true, bool notBlocked = true)
        {
            var dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            // A null or blank type returns null before any SQL is built.
            if (String.IsNullOrWhiteSpace(objType))
                return null;

            // objType is later written into table and column names, so anything other than
            // letters, digits and underscores returns null.
            if (!IsSafeIdentifier(objType))
                return null;

            // The text is built first and the parameter added afterwards. A null or empty start
            // string is sent as DBNull, which makes the @SessionStartUtc IS NULL branch accept
            // every alarm. Otherwise the string is passed as is, and SQL Server converts it when
            // comparing with the datetime expression.
            string strQuery = GetAlarmQueryString(objType, sessionDateTimeStartStr, notAcknowledged, notBlocked);
            dbManager.AddParameter("@SessionStartUtc", string.IsNullOrEmpty(sessionDateTimeStartStr) ? (object)DBNull.Value : sessionDateTimeStartStr);

            DataTable dt = dbManager.ExecuteQuery(strQuery);

            return dt;
        }

        /// <summary>
        /// Returns true if the name contains only letters, digits and underscores and can be used as part of a table or column name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool IsSafeIdentifier(string name)
        {
            // char.IsLetterOrDigit accepts Unicode letters and digits, not only ASCII. An empty or
            // null name returns false.
            return !String.IsNullOrEmpty(name) && name.All(c => char.IsLetterOrDigit(c) || c == '_');
        }

        /// <summary>
        /// Builds the alarm SELECT text for GetAlarmNotifications. The two optional filter
        /// fragments are inserted through String.Format.
        /// </summary>
        private string GetAlarmQueryString(string objType, string sessionDateTimeStartStr, bool notAcknowledged = true, bool notBlocked = true)
        {
            string notAcknowledgedStr = String.Empty;

            // Each fragment starts with " and ", so it can follow the existing WHERE conditions
            // directly.
            if (notAcknowledged)
                notAcknowledgedStr = " and D.Acknowledged = 0 ";

            string notBlockedStr = String.Empty;

            if (notBlocked)
                notBlockedStr = " and D.Blocked = 0 ";

            string strQuery = string.Empty;

            //if alarm is controller
            if (objType.ToLower() == "controller")
                strQuery = String.Format(@"
                    SELECT
				        D.GUID as AlarmGuid,
				        A.ControllerErrorCode AS AlarmCode,
				        CASE 
					        WHEN (len(ISNULL(D.Description, A.Description)+'X') - len(replace(ISNULL(D.Description, A.Description),'%d','')+'X')) = 4
						        THEN stuff(stuff(ISNULL(D.Description, A.Description), charindex('%d', ISNULL(D.Description, A.Description)),len(D.InfoByte1)+1, D.InfoByte1),charindex('%d', ISNULL(D.Description, A.Description), charindex('%d', ISNULL(D.Description, A.Description)) +1) - 1, len(D.InfoByte2)+1, D.InfoByte2)
					        WHEN (len(ISNULL(D.Description, A.Description)+'X') - len(replace(ISNULL(D.Description, A.Description),'%d','')+'X')) = 2
						        THEN REPLACE(ISNULL(D.Description, A.Description), '%d', D.InfoByte1)
					        ELSE ISNULL(D.Description, A.Description)
				        END AS AlarmDescription,
				        D.AlarmTime as AlarmStartTime,
				        ISNULL(ISNULL(S.Description, S2.Description), 'Unassigned') AS Severity,
				        AT.Description AS [ObjAlarmType],
				        
                        O.ExternalCode as DeviceCode, 
                        O.Description as DeviceDescription, 
                        U.WGS84Latitude, 
                        U.WGS84Longitude

				        FROM D_controllerAlarms D
				            INNER JOIN controllerErrors A on A.controllerErrorID = D.controllerErrorID
				            INNER JOIN controllers O ON O.controllerID = D.controllerID
				            LEFT JOIN controllerErrorTypes AT ON AT.controllerErrorTypeID = A.controllerErrorTypeID				            
				            LEFT JOIN ErrorSeverity S on S.ErrorSeverityID = A.ErrorSeverityID
				            LEFT JOIN SeverityMatrix SM on SM.ErrorSeverityID = AT.ErrorSeverityID AND SM.ObjectPriorityID = O.ObjectPriorityID
				            LEFT JOIN ErrorSeverity S2 on SM.SelectedSeverityID = S2.ErrorSeverityID

                            LEFT JOIN Intersections I on I.ControllerID = O.ControllerID and I.ProgressID = 1
					        LEFT JOIN UI_Intersections U on U.IntersectionID = I.IntersectionID

				        WHERE (D.AlarmEndTime IS NULL OR D.AlarmEndTime > GetDate())                        

                        and (@SessionStartUtc IS NULL OR DATEADD(hh, DATEDIFF(hh, GETDATE(), GETUTCDATE()), D.AlarmTime) >= @SessionStartUtc)
                        
						{0}
                        {1}

                        order by D.AlarmTime desc
                ", notAcknowledgedStr, notBlockedStr);

            else
                strQuery = String.Format(@"
                    SELECT
                        D.GUID as AlarmGuid,
                        A.AlarmCode,
                        D.Description AS AlarmDescription,                    
                        D.AlarmTime as AlarmStartTime,
                        ISNULL(ISNULL(S.Description, S2.Description), 'Unassigned') AS Severity,
                        AT.Description as [ObjAlarmType],                  	
			
                        O.ExternalCode as DeviceCode, 
                        O.Description as DeviceDescription, 
                        U.WGS84Latitude, 
                        U.WGS84Longitude

                    FROM D_{0}Alarms D
                        INNER JOIN {0}Alarms A on A.{0}AlarmID = D.{0}AlarmID
                        INNER JOIN {0}s O ON O.{0}ID = D.{0}ID and O.Deleted = 0 and O.Visible = 1
                        LEFT JOIN {0}AlarmTypes AT ON AT.{0}AlarmTypeID = A.{0}AlarmTypeID				
                        LEFT JOIN ErrorSeverity S on S.ErrorSeverityID = A.AlarmSeverityID
                        LEFT JOIN SeverityMatrix SM on SM.ErrorSeverityID = AT.AlarmSeverityID AND SM.ObjectPriorityID = O.ObjectPriorityID
                        LEFT JOIN ErrorSeverity S2 on SM.SelectedSeverityID = S2.ErrorSeverityID
                        LEFT JOIN UI_{0}s U ON U.{0}ID = O.{0}ID

                    WHERE (D.AlarmEndTime IS NULL OR D.AlarmEndTime > GetDate())

                    and (@SessionStartUtc IS NULL OR DATEADD(hh, DATEDIFF(hh, GETDATE(), GETUTCDATE()), D.AlarmTime) >= @SessionStartUtc)

					{1}
                    {2}

                    order by D.AlarmTime desc
                ", objType, notAcknowledgedStr, notBlockedStr);

            // With a non-controller type, the table names exist only if the schema follows the
            // naming pattern.
            return strQuery;
        }

        /// <summary>
        /// Acknowledges one controller alarm and also stamps AcknowledgeDate. The Acknowledged = 0
        /// condition leaves an alarm that is already acknowledged untouched.
        /// </summary>
        [WebMethod(Description = "Acknowledge NotificationAlarm")]
        public bool AcknowledgeNotificationAlarm(int controllerAlarmId, int userId)
        {
            try
            {
                var dbManager = new DbManager();
                dbManager.CommandType = CommandType.Text;
                // Both are typed Int, and null is passed for size.
                dbManager.AddParameter("@ControllerAlarmID", controllerAlarmId, SqlDbType.Int, null);
                dbManager.AddParameter("@AcknowledgedUserID", userId, SqlDbType.Int, null);
                string query = @"
                update D_ControllerAlarms set Acknowledged = 1, AcknowledgedUserID = @AcknowledgedUserID, AcknowledgeDate = GETDATE() 
                where ControllerAlarmID = @ControllerAlarmID and Acknowledged = 0
            ";
                // The bool from ExecuteNonQueryWithPrepare is returned as is. Any exception,
                // including a connection failure, becomes false below.
                return dbManager.ExecuteNonQueryWithPrepare(query);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Acknowledges an alarm of any object type. objectName builds both the table
        /// D_{name}Alarms and the key column {name}AlarmInstanceID; for example, "Sensor" updates
        /// D_SensorAlarms by SensorAlarmInstanceID.
        /// </summary>
        [WebMethod(Description = "Acknowledge ObjectNotificationAlarm")]
        public bool AcknowledgeObjectNotificationAlarm(int alarmInstanceId, int userId, string objectName)
        {
            try
            {
                // Rejects names with characters other than letters, digits and underscores,
                // because the name becomes part of the table and column names.
                if (!IsSafeIdentifier(objectName))
                    return false;

                var dbManager = new DbManager();
                dbManager.CommandType = CommandType.Text;
                dbManager.AddParameter("@AlarmInstanceID", alarmInstanceId);
                dbManager.AddParameter("@AcknowledgedUserID", userId);
                string query =
               string.Format("UPDATE D_{0}Alarms SET Acknowledged = 1, AcknowledgedUserID = @AcknowledgedUserID WHERE {0}AlarmInstanceID = @AlarmInstanceID and Acknowledged = 0"
               , objectName);

                // No row count is read here, unlike the ref overload in SetAsAcknowledged. Unlike
                // the controller method, no acknowledge date is set.
                return dbManager.ExecuteNonQuery(query);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Like AcknowledgeObjectNotificationAlarm, except that the exact, case-sensitive value
        /// "TrafficLightController" maps to the controller alarm table and its ControllerAlarmID
        /// key.
        /// </summary>
        [WebMethod(Description = "Acknowledge NotificationAlarm")]
        public bool AckNotificationAlarm(int alarmInstanceId, int userId, string assetType)
        {
            try
            {
                if (!IsSafeIdentifier(assetType))
                    return false;

                var dbManager = new DbManager();
                dbManager.CommandType = CommandType.Text;
                dbManager.AddParameter("@AlarmInstanceID", alarmInstanceId);
                dbManager.AddParameter("@AcknowledgedUserID", userId);

                string assetPrimaryKey = "";
                string assetTable = "";

                if (assetType == "TrafficLightController")
                {
                    assetTable = "D_ControllerAlarms";
                    assetPrimaryKey = "ControllerAlarmID";
                }
                else
                {
                    // For example, assetType "Sensor" gives table D_SensorAlarms and key
                    // SensorAlarmInstanceID.
                    assetTable = ("D_" + assetType + "Alarms");
                    assetPrimaryKey = assetType + "AlarmInstanceID";
                }


                string query =
               string.Format("UPDATE {0} SET Acknowledged = 1, AcknowledgedUserID = @AcknowledgedUserID WHERE {1} = @AlarmInstanceID and Acknowledged = 0"
               , assetTable, assetPrimaryKey);
                // Exceptions are caught below and returned as false.
                return dbManager.ExecuteNonQuery(query);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion

        #region NEW NOTIFICATION

        #region OMNIA NOTIFICATION

        /// <summary>
        /// Get all the situation notification types
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "Get all the situation notification types")]
        public DataTable GetSituationNotificationTypes()
        {
            // Lists every situation type, with no filter, on the default connection.
            var dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            string strQuery = @"
                  SELECT [Id]
                      ,[Description]
                  FROM NM_SituationTypes
            ";

            var dt = dbManager.ExecuteQuery(strQuery);
            return dt;
        }

        /// <summary>
        /// Get all the situation notifications
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "Get all the situation notifications")]
        public DataTable GetSituationNotifications(int userId)
        {
            // Uses the parameterless DbManager, unlike GetNotifications, which uses
            // omniaConnString.
            var dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@UserID", userId);

            // LastNotify keeps, for each notification, only the highest instance Id sent to this
            // user. If that newest instance has EndTime set, the notification drops out even when
            // older instances are still open. Inner joins drop notifications that lack an icon,
            // template, type or subtype, and the Users join returns nothing for an unknown user.
            // Ascending AckTime puts unacknowledged (NULL) rows first in SQL Server.
            string strQuery = @"
                with LastNotify (NotificationId, id) as (select NotificationId, max(ni.Id)
	                from NM_NotificationInstance ni	
	                where RecipientId = @UserID
	                group by NotificationId
	                )

                select 
	                n.Id,
	                n.Title as Subject,
	                n.Body as Text,
	                n.SituationTime,
	                n.BalloonDuration,
	                n.OmniaAreaId,
	                n.ObjectTypeId,
	                n.ObjectId as ObjectReferenceID,
                    ni.Id as NotificationInstanceID,
	                ni.recipientId,
	                ni.AckTime,
	                nst.Description as NotificationType,
	                nsst.Description as NotificationSubType,
	                ot.[Table] as ObjectTable,
                    '' as WGS84Latitude,
	                '' as WGS84Longitude,
	                '' as ObjectExternalCode,
	                '' as ObjectDescription
                from NM_Notification n
	                join NM_NotificationInstance ni on ni.notificationId = n.Id 
                    join LastNotify ln on ln.NotificationId = n.Id and ln.id = ni.Id
	                join NM_Icons i on i.Id = n.IconId
	                join NM_Templates nt on nt.Id = n.TemplateId
                    join NM_SituationTypes nst on nst.Id = nt.SituationTypeId
	                join NM_SubSituationTypes nsst on nsst.Id = nt.SubSituationTypeId
	                left join ObjectTypes ot on ot.ObjectTypeID = n.ObjectTypeId
	                join Users u on u.UserID = @UserID
                where ni.EndTime is null and u.UserID = @UserID  
                order by ni.AckTime, n.SituationTime desc
            ";

            // A null result is returned unchanged, and the loop is skipped.
            var dt = dbManager.ExecuteQuery(strQuery);

            if (dt == null)
                return null;

            //lettura x, y
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                //prendo il nome della tabella relativa all'oggetto
                string objectTableName = dr["ObjectTable"] == DBNull.Value ? null : dr["ObjectTable"] as string;
                //prendo il riferimento all'oggetto
                int? objectRerferenceKey = dr["ObjectReferenceID"] == DBNull.Value ? null : (int?)dr["ObjectReferenceID"];

                // Same enrichment as in GetNotifications. Here the object's code and description
                // and the intersection id come from a single query.
                if (!String.IsNullOrEmpty(objectTableName) && objectRerferenceKey.HasValue)
                {
                    //notifiche lato Omnia (collegate a specifici oggetti)
                    var primaryKey = GetPKFromObjectTableName(objectTableName);

                    DataTable dt2;
                    if (objectTableName == "dbo.DetectionUnits" || objectTableName == "dbo.Controllers")
                    {
                        // For controllers, a subquery takes the first intersection whose
                        // ControllerID matches. Detection units read their own IntersectionID
                        // column. In both cases ExternalCode and Description describe the original
                        // object.
                        dt2 = dbManager.ExecuteQuery(@"
                            SELECT top(1)
	                            ExternalCode,
	                            Description,
                                " + (objectTableName == "dbo.Controllers" ? "(SELECT top(1) IntersectionID FROM dbo.Intersections I WHERE I.ControllerID = " + objectRerferenceKey.Value.ToString() + ") as IntersectionID" : "IntersectionID") + @"
                            FROM " + objectTableName + @"
                            where " + primaryKey + " = " + objectRerferenceKey.Value.ToString());

                        // If the object row is missing, the key is not swapped, and the coordinate
                        // query uses dbo.UI_Intersections with the original key column. A NULL
                        // intersection id becomes -1.
                        if (dt2 != null && dt2.Rows != null && dt2.Rows.Count > 0)
                        {
                            objectRerferenceKey = Int32.Parse(dt2.Rows[0]["IntersectionID"] == DBNull.Value ? "-1" : dt2.Rows[0]["IntersectionID"].ToString());
                            primaryKey = "IntersectionID";
                        }
                    }
                    else
                    {
                        dt2 = dbManager.ExecuteQuery(@"
                            SELECT
	                            ExternalCode,
	                            Description
                            FROM " + objectTableName + @"
                            where " + primaryKey + " = " + objectRerferenceKey.Value.ToString());
                    }

                    // For controllers and detection units, dt2 is the combined query above, so
                    // these fields still come from the object's own row.
                    if (dt2 != null && dt2.Rows != null && dt2.Rows.Count > 0)
                    {
                        dr["ObjectExternalCode"] = dt2.Rows[0]["ExternalCode"];
                        dr["ObjectDescription"] = dt2.Rows[0]["Description"];
                    }

                    // Uses the key possibly swapped above, so controllers and detection units take
                    // their intersection's coordinates.
                    var coordinateTableName = GetUITableFromObjectTableName(objectTableName);
                    DataTable dt3 = dbManager.ExecuteQuery(@"
                            SELECT
	                            WGS84Longitude,
	                            WGS84Latitude
                            FROM " + coordinateTableName + @"
                            where " + primaryKey + " = " + objectRerferenceKey.Value.ToString());

                    if (dt3 != null && dt3.Rows != null && dt3.Rows.Count > 0)
                    {
                        dr["WGS84Longitude"] = dt3.Rows[0]["WGS84Longitude"];
                        dr["WGS84Latitude"] = dt3.Rows[0]["WGS84Latitude"];
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Get all actions associated to a specific notification
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "Get all actions associated to a specific notification")]
        public DataTable GetNotificationActionsByNotificationID(int notificationID)
        {
            // TOP(4) has no ORDER BY, so when more than four actions exist, the server decides
            // which four are returned. A missing icon becomes an empty IconUrl instead of NULL.
            var dbManager = new DbManager(omniaConnString);
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@NotificationID", notificationID);

            string strQuery = @"select top(4)
	                ai.NotificationId,
	                ISNULL(i.Url, '') as IconUrl,
	                a.Name as ActionName,
	                a.Description as ActionDescription,
	                ai.Url as ActionUrl,
	                at.IsDefault
                from NM_Actions a
	                join NM_ActionsTemplate at on at.ActionId = a.Id
	                join NM_ActionInstance ai on ai.ActionTemplateId = at.Id
	                left join NM_Icons i on i.Id = a.IconId	
                where ai.NotificationId = @NotificationID";

            var dt = dbManager.ExecuteQuery(strQuery);
            return dt;
        }

        /// <summary>
        /// Get all actions
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "Get all actions")]
        public DataTable GetNotificationActions()
        {
            // Returns registry actions across all notifications, with no parameter. The NM_Icons
            // join adds no column to the result.
            var dbManager = new DbManager(omniaConnString);
            dbManager.CommandType = CommandType.Text;

            string strQuery = @"select 
	                ai.NotificationId,
	                a.Name as ActionName,
	                a.Description as ActionDescription,
	                ai.Url as ActionUrl
                from NM_RegistryActions a
	                join NM_RegistryActionsTemplate at on at.ActionId = a.Id
	                join NM_ActionInstance ai on ai.ActionTemplateId = at.Id
	                left join NM_Icons i on i.Id = a.IconId	
               ";

            var dt = dbManager.ExecuteQuery(strQuery);
            return dt;
        }

        #endregion
        #endregion

        #region OMNIA NOTIFICATION - SET

        /// <summary>
        /// Set a situation notification as deleted. It returns True if the notification has been successfully deleted
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="notificationInstanceId"></param>
        /// <returns></returns>
        [WebMethod(Description = "Set a situation notification as deleted. It returns True if the notification has been successfully deleted")]
        public bool DeleteSituationNotification(int userId, int notificationInstanceId)
        {
            // Soft delete: it sets EndTime and EndUserId, which also removes the instance from
            // GetSituationNotifications. Only instances not yet ended match, so a second call
            // returns false.
            var dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@UserID", userId);
            dbManager.AddParameter("@NotificationInstanceID", notificationInstanceId);

            string strQuery = @"update NM_NotificationInstance set EndTime = GETDATE(), EndUserId = @UserID 
                where Id = @NotificationInstanceID and EndUserId is NULL and EndTime is NULL";

            int numRow = 0;
            return dbManager.ExecuteNonQuery(strQuery, ref numRow) && numRow > 0;
        }


        /// <summary>
        /// Set a situation notification as acknoledged. It returns True if the notification has been successfully acknowledged
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="notificationInstanceId"></param>
        /// <returns></returns>
        [WebMethod(Description = "Set a situation notification as acknoledged. It returns True if the notification has been successfully acknowledged")]
        public bool AckSituationNotification(int userId, int notificationInstanceId)
        {
            // Runs on omniaConnString, while DeleteSituationNotification uses the default
            // DbManager connection.
            var dbManager = new DbManager(omniaConnString);
            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@UserID", userId);
            dbManager.AddParameter("@NotificationInstanceID", notificationInstanceId);

            // AND binds tighter than OR, so the WHERE means (AckTime IS NULL AND Id = instance) OR
            // NotificationId in the set. When the notification's template has AcknowledgementRule
            // 2, every instance of that notification is stamped, including instances already
            // acknowledged.
            string strQuery = @"
            update NM_NotificationInstance set AckTime = GETDATE(), AckUserId = @UserID where AckTime is NULL and Id = @NotificationInstanceID 
            or NotificationId in (
                select n.Id from NM_Notification n
                join NM_Templates t on t.Id = n.TemplateId
                where t.AcknowledgementRule = 2 and n.Id = (select NotificationId from NM_NotificationInstance where Id = @NotificationInstanceID)
            )
            ";

            // Returns true when at least one instance was updated by either branch of the WHERE.
            int numRow = 0;
            return dbManager.ExecuteNonQuery(strQuery, ref numRow) && numRow > 0;
        }

        #endregion
    }
}
