/*
 * Reads and writes configuration rows as ASMX web methods: controllers, their base and typed
 * parameters, intersections, signal groups, work-on-site periods, priorities, alarm lists, and
 * road sections checked against a CSV list. Each method creates its own DbManager, adds named,
 * typed parameters, then runs either inline SQL text or a stored procedure and returns a
 * DataTable, a bool or a string. One chain links methods: ReadNPRAFile reloads Rtd_NPRASections
 * from the CSV, and checkConsistencyRTDandNPRASections then removes, through DeleteRTDSection,
 * every Rtd_Sections entry whose number no longer appears there. Several write methods take -1 to
 * mean "no value" and send SQL NULL in its place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Services;
using System.Data;
using System.Web.UI;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Collections;
using System.Threading;
using System.Xml.Serialization;
using System.Net.Mail;
using System.Security.Cryptography;

using System.Xml.Linq;
using Tdo;
using TrafficEventManagerClient;
using OmniaTDO;

    public partial class WS_Configuration : System.Web.Services.WebService
    {

        [WebMethod(Description = "")]
        public bool ReadNPRAFile()
        {
            // The CSV sits outside the site root, two folders up from the mapped application path,
            // and is read with the system's default ANSI code page, so non-ASCII characters in
            // names depend on that setting.
            string filePath = Server.MapPath("~") + "../../WebData/RTD_NPRA_Cfg/Operative tellepunkter i Sør-Tr.lag.csv";
            bool res = true;

            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;

            string[] lines = File.ReadAllLines(filePath, Encoding.Default);

            // The first line is a header, so a file with only that line (or none) holds no data;
            // the table is then left untouched and false is returned.
            if (lines.Length > 1)
            {
                // Every existing row is removed before the reload, so the table ends up mirroring
                // the file rather than merging with it.
                string query = "delete from Rtd_NPRASections";
                res &= db.ExecuteNonQuery(query);
                // When the delete fails, no inserts are attempted and false is returned.
                if (res)
                {
                    // cont counts lines so that index 0, the header, is skipped; e.g. a header
                    // plus three data lines yields at most three inserts.
                    int cont = 0;
                    foreach (var item in lines)
                    {
                        if (cont > 0)
                        {
                            // Each data line must split into at least six ';'-separated fields, or
                            // indexing fields[5] throws and the method stops with an exception.
                            var fields = item.Split(';');
                            // Lines with an empty first field, such as trailing blank rows from a
                            // spreadsheet export, are skipped; e.g. header plus rows "101;..",
                            // ";;;;;" and "102;.." inserts two rows.
                            if (fields[0].Length > 0)
                            {
                                query = "insert into Rtd_NPRASections (Number, Name, Med, Mot, RoadType, Level) VALUES (@Number, @Name, @Med, @Mot, @RoadType, @Level)";
                                db.AddParameter("@Number", fields[0], SqlDbType.Int);
                                db.AddParameter("@Name", fields[1], SqlDbType.VarChar, 50);
                                db.AddParameter("@Med", fields[2], SqlDbType.VarChar, 50);
                                db.AddParameter("@Mot", fields[3], SqlDbType.VarChar, 50);
                                db.AddParameter("@RoadType", fields[4], SqlDbType.VarChar, 50);
                                db.AddParameter("@Level", fields[5], SqlDbType.VarChar, 50);
                                // Failures are folded into res with &=, so the loop keeps
                                // inserting after a failed row and the final result is true only
                                // if the delete and every insert succeeded.
                                res &= db.ExecuteNonQuery(query);
                            }
                        }
                        cont++;
                    }
                }
            }
            else
            {
                res = false;
            }


            return res;

        }
        /// <summary>
        /// Not marked [WebMethod], so it is not exposed by the service. It checks Rtd_Sections
        /// against whatever Rtd_NPRASections holds at call time, so running it after ReadNPRAFile
        /// prunes sections whose number vanished from the CSV. The result is true only if every
        /// delete it performs succeeds, and true when nothing needs deleting.
        /// </summary>
        public bool checkConsistencyRTDandNPRASections()
        {

            bool res = true;

            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;

            string query = "SELECT NPRA_Number FROM dbo.Rtd_Sections";
            DataTable rtdSections = db.ExecuteQueryWithPrepare(query);

            for (int i = 0; i < rtdSections.Rows.Count; i++)
            {
                var row = rtdSections.Rows[i];

                // The value goes through ToString and int.Parse, so a NULL NPRA_Number gives an
                // empty string and throws FormatException, ending the whole check.
                int npraNumber = int.Parse(rtdSections.Rows[i][0].ToString());


                // A fresh DbManager per row means each lookup carries only the single parameter
                // added for that row.
                DbManager db1 = new DbManager() { CommandType = CommandType.Text };

                string query2 = "SELECT Number FROM Rtd_NPRASections WHERE Number = @NPRA_Number";
                db1.AddParameter("@NPRA_Number", npraNumber, SqlDbType.Int);

                var npraSections = db1.ExecuteQueryWithPrepare(query2);

                // No matching number in Rtd_NPRASections means the section is obsolete, so its
                // directions and section rows are deleted.
                if (npraSections.Rows.Count == 0)
                {
                    res &= DeleteRTDSection(npraNumber);
                }

            }

            return res;
        }

        /// <summary>
        /// Deletes the direction rows of the sections and then the section rows. Both deletes are
        /// attempted even if the first fails, and the result is true only if both succeed.
        /// </summary>
        public bool DeleteRTDSection(int npraNumber)
        {
            bool res = true;
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;

            // Directions are removed first because they are found through a join on the section's
            // SectionID and ReportID; once the section rows are gone this join would match nothing
            // and the directions would remain.
            string query = "delete RD from Rtd_Directions RD inner join Rtd_Sections RS on RS.SectionID = RD.SectionID and RD.ReportID = RS.ReportID where RS.NPRA_Number = @NPRA_Number";
            db.AddParameter("@NPRA_Number", npraNumber, SqlDbType.Int);
            res &= db.ExecuteNonQuery(query);

            query = "delete from Rtd_Sections where NPRA_Number = @NPRA_Number";
            db.AddParameter("@NPRA_Number", npraNumber, SqlDbType.Int);
            res &= db.ExecuteNonQuery(query);

            return res;
        }

        // Restituisce la lista delle tratte presenti in archivio
        [WebMethod(Description = "")]
        public DataTable GetSections()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            string query = "select * from RTD_NPRASections";

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "")]
        public DataTable GetComputerAppMaker()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            string query = "select VALUE from SystemVariables WHERE [KEY] = 'VERSION'";

            return db.ExecuteQueryWithPrepare(query);
        }

        private DataTable GetControllerDescriptionFromIntersection(DataTable intersection, int controllerID)
        {
            if (intersection == null)
                return null;

            Hashtable ht = new Hashtable();

            for (int i = 0; i < intersection.Rows.Count; i++)
            {
                DataRow dr = intersection.Rows[i];
                int areaID = (int)dr["AreaID"];
                // The 'as string' casts turn DBNull into null, so missing code, type or
                // description parts are simply left out; AreaID is cast directly and throws if it
                // is NULL.
                string code = dr["ControllerExternalCode"] as string;
                string desc = dr["IntersectionDescription"] as string;
                string type = dr["ControllerType"] as string;

                string cntDescription = "";

                if (code != null)
                    cntDescription += (code.ToString()).Trim();

                if (type != null)
                    cntDescription += " (" + (type.ToString()).Trim() + ")";

                if (desc != null)
                    cntDescription += " - " + (desc.ToString()).Trim();

                // Trim drops the leading space left when the code is missing; e.g. code "C12",
                // type "TL", description "Main St" gives "C12 (TL) - Main St", while type alone
                // gives "(TL)".
                cntDescription = cntDescription.Trim();

                if (cntDescription.Length == 0)
                    cntDescription = controllerID.ToString();   // in caso di valore ExternalCode null

                // Every row is keyed by the controllerID argument, not by a column of the row, so
                // all rows merge into one entry: a second row with description "Side St" turns
                // "C12 (TL) - Main St" into "C12 (TL) - Main St,Side St", and AreaID comes from
                // the last row.
                if (ht.ContainsKey(controllerID))
                {
                    cntDescription = (string)((object[])ht[controllerID])[0];
                    cntDescription = cntDescription + "," + desc;
                    ht.Remove(controllerID);
                }


                object[] o = new object[2] { cntDescription, areaID };

                ht.Add(controllerID, o);

            }

            // The table is given a name because a DataTable returned by a web method cannot be
            // serialized without one.
            DataTable ret = new DataTable("Table");

            ret.Columns.Add("ControllerID", typeof(int));
            ret.Columns.Add("Description");
            // Description and AreaID are added without a type and so are string columns; AreaID
            // holds the integer converted to text.
            ret.Columns.Add("AreaID");

            foreach (int entry in ht.Keys)
            {
                DataRow row = ret.NewRow();
                row["ControllerID"] = entry;
                object[] o = (object[])ht[entry];
                row["Description"] = (string)o[0];
                row["AreaID"] = (int)o[1];
                ret.Rows.Add(row);
            }

            return ret;
        }

        [WebMethod(Description = "")]
        public DataTable GetControllerDescriptionForUserAndArea(int userid, int areaId, int controllerId)
        {
            // The filtered intersection rows feed the description builder, which merges them into
            // at most one row for the controller; a null intersection table yields null.
            DataTable intersection = GetIntersectionForUserAndArea(userid, areaId, controllerId);

            return GetControllerDescriptionFromIntersection(intersection, controllerId);
        }

        [WebMethod(Description = "")]
        public DataTable GetIntersectionForUserAndArea(int userid, int areaId, int controllerId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            db.AddParameter("@UserID", userid, SqlDbType.Int);
            db.AddParameter("@AreaID", areaId, SqlDbType.Int);
            // Inheritance is always requested (value 1), so the function is asked to include
            // intersections reachable through inherited rights as well as direct ones.
            db.AddParameter("@WithInheritance", 1, SqlDbType.TinyInt);

            // Only rows for the requested controller are kept from the function's result for the
            // user and area.
            string query = "select * from GetIntersectionsForUserFilteredByArea(@UserID,@AreaID,@WithInheritance) where ControllerID = @controllerId";

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "Get Controller type list")]
        public DataTable GetControllerTypeList()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            // Only visible types are listed, ordered first by SortOrder and then alphabetically
            // for equal SortOrder values.
            string query = "SELECT ControllerTypeID, Name FROM ControllerTypes WHERE Visible = 1 ORDER BY SortOrder, Name";

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Get Devices type list")]
        public DataTable GetDevicesTypeList(string system)
        {
            // No CommandType is set here, unlike the neighbouring methods, so the name in query
            // runs with DbManager's default command type.
            DbManager db = new DbManager();

            string query = "GetDevicesTypeList";

            db.AddParameter("@system", system);

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Get Controller type")]
        public DataTable GetControllerType(int controllerId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            string query = "SELECT T.ControllerTypeID, T.Name FROM Controllers C INNER JOIN ControllerTypes T ON T.ControllerTypeID = C.ControllerTypeID WHERE C.ControllerID = @ControllerID";

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "Get Controller communication list")]
        public DataTable GetControllerCommunicationList()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            string query = "SELECT CommunicationTypeID, Name FROM ControllerCommunicationTypes ORDER BY Name";

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Get Controller communication")]
        public string GetControllerCommunication(int controllerId)
        {
            string ret = string.Empty;
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            // Both joins are LEFT joins, so a controller without base parameters or without a
            // communication type still yields a row with a NULL Name.
            string query = @"SELECT P.Name FROM Controllers C LEFT JOIN ControllerBaseParameters B ON B.ControllerID = C.ControllerID 
			LEFT JOIN ControllerCommunicationTypes P ON P.CommunicationTypeID = B.CommunicationTypeID
			WHERE C.ControllerID = @ControllerID";

            var dt = db.ExecuteQueryWithPrepare(query);
            // An empty string is returned both for an unknown controller (no rows) and for one
            // with no communication type (NULL Name); callers cannot tell the two apart.
            if(dt != null && dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                if(r["Name"] != DBNull.Value)
                {
                    ret = r["Name"].ToString();
                }
            }
            return ret;
        }

        [WebMethod(Description = "Get object priority list")]
        public DataTable GetObjectPriorityList()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            string query = "SELECT ObjectPriorityID, Description FROM ObjectPriorities";

            return db.ExecuteQuery(query);
        }

        private DataTable GetObjectPriorityById(int ObjectPriorityID)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            // The argument is an int, so the formatted SQL only ever contains a number.
            string query = string.Format("SELECT ObjectPriorityID, Description FROM ObjectPriorities WHERE ObjectPriorityID = {0}", ObjectPriorityID);

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Get object priority list by Variable Message Sign ID (panelID / externalCode)")]
        public DataTable GetPriorityByVariableMessageSignId(int externalCode)
        {
            // added zero to left to match panelId (variable messages) and externalCode (variable messages sign)
            string strExternalCode = externalCode.ToString().PadLeft(4, '0');

            DbManager db = new DbManager() { CommandType = CommandType.Text };

            string query = "select * from VariableMessageSigns where ExternalCode = " + strExternalCode;
            DataTable vmdt = db.ExecuteQuery(query);

            if (vmdt != null && vmdt.Rows.Count > 0)
            {
                // The direct cast throws if the sign's ObjectPriorityID is NULL; when several
                // signs match, only the first row returned is used.
                int ObjectPriorityID = (int)vmdt.Rows[0]["ObjectPriorityID"];
                return GetObjectPriorityById(ObjectPriorityID);
            }
            else
                return null;
        }

        [WebMethod(Description = "Get Controller priority")]
        public string GetControllerPriority(int controllerId)
        {
            string ret = string.Empty;
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            // The LEFT JOIN keeps the controller row when it has no priority, so both that case
            // and an unknown controller return an empty string.
            string query = "SELECT O.Description FROM Controllers C LEFT JOIN ObjectPriorities O ON O.ObjectPriorityID = C.ObjectPriorityID WHERE ControllerID = @ControllerID";

            var dt = db.ExecuteQueryWithPrepare(query);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                if (r["Description"] != DBNull.Value)
                {
                    ret = r["Description"].ToString();
                }
            }
            return ret;
        }

        [WebMethod(Description = "Get intersection types list")]
        public DataTable GetIntersectionTypeList()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            string query = "SELECT IntersectionTypeID, Name FROM IntersectionTypes";

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Get intersection type")]
        public string GetIntersectionType(int controllerId)
        {
            string ret = string.Empty;
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            // Starts from Intersections, so a controller with no intersection gives no row and an
            // empty string, as does an intersection with no type.
            string query = @"SELECT T.Name FROM Intersections I LEFT JOIN IntersectionParameters P ON P.IntersectionID = I.IntersectionID 
			LEFT JOIN IntersectionTypes T ON T.IntersectionTypeID = P.IntersectionTypeID
			WHERE ControllerID = @ControllerID";

            var dt = db.ExecuteQueryWithPrepare(query);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                if (r["Name"] != DBNull.Value)
                {
                    ret = r["Name"].ToString();
                }
            }
            return ret;
        }

        [WebMethod(Description = "Get controller base parameters")]
        public DataTable GetControllerBaseParameters(int controllerId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            // The controller's own columns are returned even when no ControllerBaseParameters row
            // exists; the B columns are then NULL.
            string query = @"
			SELECT
            C.ExternalId,
			C.ExternalCode,
			C.Description,
            C.SubSystemID,
			B.IP,
			B.Url,
			B.CommunicationsTimeout,
			B.Contractor,
			B.Responsible
			FROM
			Controllers C LEFT JOIN ControllerBaseParameters B ON B.ControllerID = C.ControllerID WHERE C.ControllerID = @ControllerID";

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "Get controller parameters")]
        public DataTable GetControllerParameters(int controllerId, int controllerTypeId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            string query = "";

            // -1 is the marker for a controller not yet saved; in that case controllerTypeId
            // decides the parameter list, and otherwise controllerTypeId is ignored.
            if (controllerId != -1) // se controllerId == -1 non ho passato il valore ma ho passato il TypeId (ho già creato un nuovo controller da inserire ora)
            {
                db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

                // The parameter set comes from fnGetControllerParameters, and values are
                // left-joined, so parameters with no stored value appear with NULL ParameterValue
                // and ParameterValueID.
                query = @"
			select 
			V.ParameterValueID,
			P.GUID,
			P.ControllerParameterID,
			P.ParameterLabel,
			P.ParameterKey,
			P.MultiValues,
			P.ParameterTypeID,
			P.Visible,
			P.System,
			P.UserEditable,
			P.ShowInReports,
			V.ParameterValue			
			from ControllerParameters P
			INNER JOIN (SELECT ControllerParameterID FROM 
			dbo.fnGetControllerParameters(@ControllerID)) CP on CP.ControllerParameterID = P.ControllerParameterID
			LEFT JOIN ControllerParameterValues V ON P.ControllerParameterID = V.ControllerParameterID and V.ControllerID = @ControllerID";
            }
            else
            {
                db.AddParameter("@ControllerTypeID", controllerTypeId, SqlDbType.Int);

                // Returns the same columns as the branch above, with ParameterValueID fixed at -1
                // and ParameterValue NULL, so callers can handle both results with one shape; only
                // parameters enabled for the type are listed.
                query = @"
			SELECT 
			-1 AS ParameterValueID,
			GUID,
			ControllerParameterID,
			ParameterLabel,
			ParameterKey,
			MultiValues,
			ParameterTypeID,
			Visible,
			System,
			UserEditable,
			ShowInReports,
			NULL AS ParameterValue
			FROM
            ControllerParameters P where P.ControllerParameterID in (
			    SELECT
			        ControllerParameterID
			    FROM
			        ControllerTypeParameterRights
			    WHERE 
			    ControllerTypeID = @ControllerTypeID AND Enabled = 1
			)
            ORDER BY P.ControllerParameterID
            ";
            }

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "Get intersection parameters")]
        public DataTable GetIntersectionParameters(int controllerId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            // TOP 1 with no ORDER BY returns a single row; if several intersections share the
            // controller, which one comes back is left to the server. Area, map position and
            // street fields are LEFT-joined and may be NULL.
            string query = @"SELECT TOP 1 
			I.IntersectionID, 
			I.Description,
			P.Street1,
			P.Street2,
			U.WGS84Latitude,
			U.WGS84Longitude,
			I.AreaID,
			A.Description AS AreaName
			FROM Intersections I
			LEFT JOIN Areas A ON A.AreaID = I.AreaID
			LEFT JOIN UI_Intersections U ON U.IntersectionID = I.IntersectionID
			LEFT JOIN IntersectionParameters P ON P.IntersectionID = I.IntersectionID WHERE ControllerID = @ControllerID";

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "Get signal groups list from controller ID")]
        public DataTable GetSignalGroupsForController(int controllerId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            // Groups flagged as deleted or hidden are left out.
            string query = @"SELECT
			SignalGroupID,
			ProgressID,
			MaintenanceCode,
			Description,
            ExternalId
			FROM SignalGroups
			WHERE ControllerID = @ControllerID and DELETED = 0 AND VISIBLE = 1";

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "Get work on site list from controller ID")]
        public DataTable GetWorkOnSiteForController(int controllerId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            // Periods come back in StartTime order, oldest first.
            string query = "SELECT WorkOnSiteID, StartTime, EndTime, BlockAlarms, Note FROM WorkOnSite WHERE ControllerID = @ControllerID ORDER BY StartTime";

            return db.ExecuteQueryWithPrepare(query);
        }

        [WebMethod(Description = "Get detector types list")]
        public DataTable GetDetectorTypesList()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            string query = "SELECT DetectorTypeID, Name FROM DetectorTypes ORDER BY Name";

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Get manual alarms list")]
        public DataTable GetManualAlarmsList()
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            // Only errors with type 0 and no controller type are listed, i.e. entries not tied to
            // any particular controller type.
            string query = "SELECT ControllerErrorID, Description FROM ControllerErrors WHERE ControllerErrorTypeID = 0 AND ControllerTypeID IS NULL ORDER BY Description";

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Get manual Object alarms list")]
        public DataTable GetManualObjectAlarmsList(string objectName)
        {
            DbManager db = new DbManager() { CommandType = CommandType.Text };

            // objectName becomes part of table and column names, which cannot be passed as
            // parameters; doubling ']' keeps the name inside the bracketed identifier instead of
            // closing it. Null is treated as empty.
            string safeObjectName = (objectName ?? string.Empty).Replace("]", "]]");

            // E.g. objectName "Camera" reads [CameraAlarmID] from [CameraAlarms], filtered on
            // [CameraAlarmTypeID] = 0 and [CameraTypeID] IS NULL; an empty name gives [AlarmID]
            // from [Alarms].
            string query = string.Format("SELECT [{0}AlarmID], AlarmDescription FROM [{0}Alarms] WHERE [{0}AlarmTypeID] = 0 AND [{0}TypeID] IS NULL ORDER BY AlarmDescription", safeObjectName);

            return db.ExecuteQuery(query);
        }

        [WebMethod(Description = "Delete a controller")]
        public bool DeleteController(int controllerId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.StoredProcedure };
            db.AddParameter("@id", controllerId, SqlDbType.Int);

            // The controller id goes in as @id, the name this procedure expects, not
            // @ControllerID.
            return db.ExecuteNonQueryWithPrepare("DeleteController1");
        }

        [WebMethod(Description = "Lock Object Configuration")]
        public DataTable LockObjectConfiguration(int objectId, int objectTypeId, int userId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.StoredProcedure };
            db.AddParameter("@ObjectID", objectId, SqlDbType.Int);
            db.AddParameter("@ObjectTypeID", objectTypeId, SqlDbType.Int);
            db.AddParameter("@UserID", userId, SqlDbType.Int);

            // Takes the same three keys as UnlockObjectConfiguration; the procedure's result rows
            // are returned to the caller as-is.
            return db.ExecuteQueryWithPrepare("LockObjectConfiguration");
        }

        [WebMethod(Description = "Unlock Object Configuration")]
        public bool UnlockObjectConfiguration(int objectId, int objectTypeId, int userId)
        {
            DbManager db = new DbManager() { CommandType = CommandType.StoredProcedure };
            db.AddParameter("@ObjectID", objectId, SqlDbType.Int);
            db.AddParameter("@ObjectTypeID", objectTypeId, SqlDbType.Int);
            db.AddParameter("@UserID", userId, SqlDbType.Int);

            // Must be called with the same object, type and user ids that were used to lock, so
            // the procedure can find the lock.
            return db.ExecuteNonQueryWithPrepare("UnlockObjectConfiguration");
        }

        [WebMethod(Description = "Add controller")]
        public DataTable AddController(string description, int controllertypeId, string roadsideunitId, string externalcode, int subsytemId, int priorityId, string externalId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.StoredProcedure;
            db.AddParameter("@Description", description, SqlDbType.VarChar, 255);
            db.AddParameter("@ControllerTypeID", controllertypeId, SqlDbType.Int);
            // An empty or non-numeric roadside unit id is sent as SQL NULL; e.g. "12" becomes 12,
            // while "" and "abc" both become NULL.
            if (string.IsNullOrEmpty(roadsideunitId))
            {
                db.AddParameter("@RoadsideUnitID", System.Data.SqlTypes.SqlInt32.Null);
            }
            else
            {
                try
                {
                    int r = int.Parse(roadsideunitId);
                    db.AddParameter("@RoadsideUnitID", r, SqlDbType.Int);
                }
                catch
                {
                    db.AddParameter("@RoadsideUnitID", System.Data.SqlTypes.SqlInt32.Null);
                }
            }
            db.AddParameter("@ExternalCode", externalcode, SqlDbType.VarChar, 255);
            db.AddParameter("@SubSystemID", subsytemId, SqlDbType.Int);
            db.AddParameter("@ObjectPriorityID", priorityId, SqlDbType.Int);
            db.AddParameter("@ExternalID", externalId, SqlDbType.VarChar, 255);

            // The result table from AddController_OmniaUI is returned to the caller, so any row it
            // selects after the insert reaches the client.
            return db.ExecuteQueryWithPrepare("AddController_OmniaUI");
        }

        [WebMethod(Description = "Add controller Base Parameters")]
        public bool AddControllerBaseParameters(int controllerId, int communicationTypeId, string ip, string url, string contractor, string responsible, int comTimeout)
        {
            try
            {
                DbManager db = new DbManager();
                db.CommandType = CommandType.StoredProcedure;
                db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
                // -1 stands for "no communication type" and is sent as NULL; the timeout below
                // uses the same convention.
                if (communicationTypeId != -1)
                {
                    db.AddParameter("@CommunicationTypeID", communicationTypeId, SqlDbType.Int);
                }
                else
                {
                    db.AddParameter("@CommunicationTypeID", System.Data.SqlTypes.SqlInt32.Null);
                }
                db.AddParameter("@vIP", ip, SqlDbType.VarChar, 255);
                db.AddParameter("@vUrl", url, SqlDbType.VarChar, 400);
                db.AddParameter("@Contractor", contractor, SqlDbType.VarChar, 255);
                db.AddParameter("@Responsible", responsible, SqlDbType.VarChar, 255);
                if (comTimeout != -1)
                {
                    db.AddParameter("@CommunicationsTimeout", comTimeout, SqlDbType.Int);
                }
                else
                {
                    db.AddParameter("@CommunicationsTimeout", System.Data.SqlTypes.SqlInt32.Null);
                }

                return db.ExecuteNonQueryWithPrepare("AddControllerBaseParameters");
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the same parameters, with the same -1-to-NULL mapping, as
        /// AddControllerBaseParameters, but calls the update procedure.
        /// </summary>
        [WebMethod(Description = "Update controller Base Parameters")]
        public bool UpdateControllerBaseParameters(int controllerId, int communicationTypeId, string ip, string url, string contractor, string responsible, int comTimeout)
        {
            try
            {
                DbManager db = new DbManager();
                db.CommandType = CommandType.StoredProcedure;
                db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
                if (communicationTypeId != -1)
                {
                    db.AddParameter("@CommunicationTypeID", communicationTypeId, SqlDbType.Int);
                }
                else
                {
                    db.AddParameter("@CommunicationTypeID", System.Data.SqlTypes.SqlInt32.Null);
                }
                db.AddParameter("@vIP", ip, SqlDbType.VarChar, 255);
                db.AddParameter("@vUrl", url, SqlDbType.VarChar, 400);
                db.AddParameter("@Contractor", contractor, SqlDbType.VarChar, 255);
                db.AddParameter("@Responsible", responsible, SqlDbType.VarChar, 255);
                if (comTimeout != -1)
                {
                    db.AddParameter("@CommunicationsTimeout", comTimeout, SqlDbType.Int);
                }
                else
                {
                    db.AddParameter("@CommunicationsTimeout", System.Data.SqlTypes.SqlInt32.Null);
                }

                return db.ExecuteNonQueryWithPrepare("UpdateControllerBaseParameters");
            }
            catch (Exception)
            {
                return false;
            }
        }

        [WebMethod(Description = "Add intersection")]
        public DataTable AddIntersection(string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode)
        {
            DataTable ret = null;
            try
            {
                DbManager db = new DbManager();
                db.CommandType = CommandType.StoredProcedure;
                db.AddParameter("@Description", description, SqlDbType.VarChar, 255);
                db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
                db.AddParameter("@AreaID", areaId, SqlDbType.Int);
                // -1 means no maintenance area and is sent as NULL.
                if (maintenanceAreaId != -1)
                {
                    db.AddParameter("@MaintenanceAreaID", maintenanceAreaId, SqlDbType.Int);
                }
                else
                {
                    db.AddParameter("@MaintenanceAreaID", System.Data.SqlTypes.SqlInt32.Null);
                }
                db.AddParameter("@SubSystemID", subSystemId, SqlDbType.Int);
                db.AddParameter("@ExternalCode", externalCode, SqlDbType.VarChar, 255);

                ret = db.ExecuteQueryWithPrepare("AddIntersection");
            }
            catch
            {
            }
            return ret;
        }

        [WebMethod(Description = "Update intersection")]
        public bool UpdateIntersection(int intersectionId, string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode)
        {
            try
            {
                DbManager db = new DbManager() { CommandType = CommandType.StoredProcedure };
                db.AddParameter("@IntersectionID", intersectionId, SqlDbType.Int);
                db.AddParameter("@Description", description, SqlDbType.VarChar, 255);
                db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
                db.AddParameter("@AreaID", areaId, SqlDbType.Int);
                // Unlike AddIntersection, -1 is not mapped to NULL here; the number is passed
                // through as given.
                db.AddParameter("@MaintenanceAreaID", maintenanceAreaId, SqlDbType.Int);
                db.AddParameter("@SubSystemID", subSystemId, SqlDbType.Int);
                db.AddParameter("@ExternalCode", externalCode, SqlDbType.VarChar, 255);

                return db.ExecuteNonQueryWithPrepare("UpdateIntersection");
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
