/*
 * Web service methods that read and write configuration rows through DbManager, with each method
 * creating its own instance and adding named parameters before each text command. Mastra and RTD
 * report configurations are replaced wholesale. The update methods delete child rows, update the
 * task row and re-insert children inside one DbManager transaction, committing only when every
 * statement reports success. The delete methods remove child rows and then the task row without
 * beginning a transaction. Other methods read or update contacts, map view settings and camera
 * identifiers, flag plans as modified, and convert stored X-Y map coordinates to WGS84 longitude
 * and latitude with ProjNet. Direction rows written by UpdateRTDConfigurationForReport are read
 * back by GetRTDMotsForReport for direction 1 and by GetRTDMedsForReport for direction 2.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Collections;

    public partial class WS_Configuration : System.Web.Services.WebService
    { 
        /// <summary>
        /// Replaces a Mastra report's sites and channels and rewrites its task row as one
        /// transaction. sites holds ArrayList rows of [SiteID, ControllerID], detectors holds rows
        /// of [SiteID, ProgressID, ReportedName], and recipients holds strings. Returns true only
        /// if every statement returned true; on false the whole transaction is rolled back, and on
        /// an exception it is rolled back and rethrown.
        /// </summary>
        [WebMethod(Description = "")]
        public bool UpdateMastraConfigurationForReport(int reportid, string description, string filename, int datacoverage, int timeresolution, int nocounttimeout, ArrayList sites, ArrayList detectors, ArrayList recipients)
        {
            // Accumulates every ExecuteNonQuery result with &=, so a single false makes the whole
            // call false but later statements still run.
            bool bOk = true;

            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            // The transaction must begin before the first delete so that the deletes and
            // re-inserts commit or roll back together.
            dbm.BeginTransaction();

            try
            {
            //delete sites
            string strQuery = "delete from Mastra_Sites where ReportID = @ReportID";
            // Each statement adds its own @ReportID parameter right before it runs.
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //delete detectors
            strQuery = "delete from Mastra_Channels where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //update the main mastra task
            strQuery = "update Mastra_Tasks set LastExecutionTime=null,Description=@Description,Filename=@Filename,DataCoverage=@DataCoverage,TimeResolution=@TimeResolution,NoCountTimeout=@NoCountTimeout,MailList=@MailList where ReportID = @ReportID";
            // LastExecutionTime is reset to null together with the new settings.
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            dbm.AddParameter("@Description", description, SqlDbType.VarChar, 50);
            dbm.AddParameter("@Filename", filename, SqlDbType.VarChar, 50);
            dbm.AddParameter("@DataCoverage", datacoverage, SqlDbType.Int);
            dbm.AddParameter("@TimeResolution", timeresolution, SqlDbType.Int);
            dbm.AddParameter("@NoCountTimeout", nocounttimeout, SqlDbType.Int);
            // Joins the recipients with commas, so ["a", "b"] is stored as "a,b".
            // ToArray(typeof(string)) throws InvalidCastException if an element is not a string,
            // which rolls the transaction back. The joined text is sent as VarChar(255).
            string strRecipients = String.Join(",", (string[])recipients.ToArray(typeof(string)));
            dbm.AddParameter("@MailList", strRecipients, SqlDbType.VarChar, 255);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //insert detectors sections
            for (int i = 0; i < sites.Count; i++)
            {
                // Each site entry must itself be an ArrayList; another type throws on the cast and
                // rolls the transaction back.
                ArrayList rows = (ArrayList)sites[i];
                strQuery = "insert into Mastra_Sites (ReportID, SiteID, ControllerID,SortOrder) values (@ReportID, @SiteID, @ControllerID, @SortOrder)";
                dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
                dbm.AddParameter("@SiteID", rows[0].ToString(), SqlDbType.VarChar, 50);
                // int.Parse throws FormatException on non-numeric text, and the transaction is
                // rolled back before the exception leaves the method.
                dbm.AddParameter("@ControllerID", int.Parse(rows[1].ToString()), SqlDbType.Int);
                // SortOrder follows the position in the incoming list, starting at 1, so the third
                // site gets 3.
                dbm.AddParameter("@SortOrder", i + 1, SqlDbType.Int);
                bOk &= dbm.ExecuteNonQuery(strQuery);
            }

            //insert detectors
            for (int i = 0; i < detectors.Count; i++)
            {
                // Each detector entry is [SiteID, ProgressID, ReportedName]. ProgressID must parse
                // as an int.
                ArrayList rows = (ArrayList)detectors[i];
                strQuery = "insert into Mastra_Channels (ReportID, SiteID, ProgressID, ReportedName,SortOrder) values (@ReportID, @SiteID, @ProgressID, @ReportedName,@SortOrder)";
                dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
                dbm.AddParameter("@SiteID", rows[0].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@ProgressID", int.Parse(rows[1].ToString()), SqlDbType.Int);
                dbm.AddParameter("@ReportedName", rows[2].ToString(), SqlDbType.VarChar, 50);
                // Channel SortOrder is numbered from 1 in list order, independently of the site
                // numbering.
                dbm.AddParameter("@SortOrder", i + 1, SqlDbType.Int);
                bOk &= dbm.ExecuteNonQuery(strQuery);
            }
            }
            catch
            {
                // Undoes every statement already executed in this call before the exception
                // propagates to the caller.
                dbm.RollbackTransaction();
                throw;
            }

            // The commit happens only after all inserts, so any false result discards the deletes
            // as well.
            if (bOk)
            {
                dbm.CommitTransaction();
            }
            else
            {
                dbm.RollbackTransaction();
            }
            return bOk;
        }

        /// <summary>
        /// Deletes a Mastra report's sites, channels and task row in that order. No transaction is
        /// begun here. The result is true only if all three deletes return true.
        /// </summary>
        [WebMethod(Description = "")]
        public bool DeleteMastraReport(int reportid)
        {
            bool bOk = true;

            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            //delete mastra sites
            string strQuery = "delete from Mastra_Sites where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //delete mastra detectors
            strQuery = "delete from Mastra_Channels where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //delete mastra task
            strQuery = "delete from Mastra_Tasks where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            return bOk;
        }

        /// <summary>
        /// Sets Modified=1 on every row of PL_Modified, with no filter, and returns the
        /// ExecuteNonQuery result.
        /// </summary>
        [WebMethod(Description = "Plan Library - Activate plans")]
        public bool PLActivatePlans()
        {
            //Set all modified plans
            DbManager dbmUpdate = new DbManager();
            dbmUpdate.CommandType = CommandType.Text;

            string strQueryUpdate = "UPDATE PL_Modified SET Modified=1";

            return (dbmUpdate.ExecuteNonQuery(strQueryUpdate));
        }

        /// <summary>
        /// Returns all rows of SystemContacts with the eight listed columns.
        /// </summary>
        [WebMethod(Description = "System Setting - Get contacts")]
        public DataTable GetContactsList()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            string strQuery = "SELECT [ContactID], [Name], [Address], [City], [Phone], [Fax], [Mail], [Web] FROM SystemContacts";

            return dbManager.ExecuteQuery(strQuery);
        }

        /// <summary>
        /// Overwrites one SystemContacts row: ContactID 1 when isprimary is true, otherwise
        /// ContactID 2. Returns nothing, so the caller cannot see whether the update affected a
        /// row.
        /// </summary>
        [WebMethod(Description = "System Setting - Update contacts")]
        public void UpdateContactsList(bool isprimary, string name, string address, string city, string phone, string fax, string mail, string web)
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            // The row ID is concatenated into the SQL, but it can only be one of the two literals
            // "1" or "2".
            string strRowID = "1";
            if (!isprimary)
            {
                strRowID = "2";
            }
            string strQuery = @"UPDATE SystemContacts 
						SET 
						[Name]= @Name,
						[Address] = @Address,
						[City] = @City,
						[Phone] = @Phone,
						[Fax] = @Fax,
						[Mail] = @Mail,
						[Web] = @Web
						WHERE ContactID = " + strRowID;
            // Null arguments are stored as empty strings rather than NULL.
            dbManager.AddParameter("@Name", name ?? string.Empty, SqlDbType.VarChar);
            dbManager.AddParameter("@Address", address ?? string.Empty, SqlDbType.VarChar);
            dbManager.AddParameter("@City", city ?? string.Empty, SqlDbType.VarChar);
            dbManager.AddParameter("@Phone", phone ?? string.Empty, SqlDbType.VarChar);
            dbManager.AddParameter("@Fax", fax ?? string.Empty, SqlDbType.VarChar);
            dbManager.AddParameter("@Mail", mail ?? string.Empty, SqlDbType.VarChar);
            dbManager.AddParameter("@Web", web ?? string.Empty, SqlDbType.VarChar);
            dbManager.ExecuteNonQuery(strQuery);
        }

        /// <summary>
        /// Returns every column of UI_UserMapViewSettings for the given user, using a prepared
        /// command.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable GetMapViewSettingForUser(int userid)
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            dbm.AddParameter("@UserID", userid, SqlDbType.Int);
            dbm.AddParameter("@WithInheritance", 1, SqlDbType.TinyInt);
            string strQuery = "select * from UI_UserMapViewSettings where UserID = @UserID";

            return dbm.ExecuteQueryWithPrepare(strQuery);
        }

        //Convert all old X-Y coordinates into wsg84 latitude-longitude coordinates
        [WebMethod(Description = "")]
        public bool UpgradeSystemCoordinates(string fromWKT, string toWKT)
        {
            // yOffset is 0 by the time the loops run, so each Y value is passed to the transform
            // unchanged.
            double yOffset = 4000000;
            yOffset = 0;

            bool bOk = true;

            // Any exception in the block, including a WKT parse error, a transform error or a
            // failed cast, ends the conversion and makes the method return false. Rows already
            // updated stay updated because no transaction is used.
            try
            {
                // Both coordinate systems are parsed from WKT text. The "as" cast yields null when
                // the parsed object is not a CoordinateSystem.
                ProjNet.CoordinateSystems.CoordinateSystem fromCS = ProjNet.IO.CoordinateSystems.CoordinateSystemWktReader.Parse(fromWKT) as ProjNet.CoordinateSystems.CoordinateSystem;
                ProjNet.CoordinateSystems.CoordinateSystem toCS = ProjNet.IO.CoordinateSystems.CoordinateSystemWktReader.Parse(toWKT) as ProjNet.CoordinateSystems.CoordinateSystem;

                ProjNet.CoordinateSystems.Transformations.CoordinateTransformationFactory transformationFactory = new ProjNet.CoordinateSystems.Transformations.CoordinateTransformationFactory();
                // A single transformation built from the two systems is reused for every table
                // below.
                ProjNet.CoordinateSystems.Transformations.ICoordinateTransformation trans =
                  transformationFactory.CreateFromCoordinateSystems(fromCS, toCS);

                //Find and convert all intersection centers
                DbManager dbManager = new DbManager();
                dbManager.CommandType = CommandType.Text;
                string strQuery = "select IntersectionID, MapViewX, MapViewY from UI_Intersections";
                // A null table means the query failed. That sets bOk to false, but the remaining
                // tables are still processed.
                DataTable myDataTable = dbManager.ExecuteQueryWithPrepare(strQuery);
                if (myDataTable != null)
                {
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        int id = (int)row["IntersectionID"];
                        // Rows whose X is DBNull are skipped. Y is not checked, so a null Y with a
                        // non-null X throws on the cast and the outer catch returns false.
                        if (row["MapViewX"] == System.DBNull.Value) continue;
                        double x = (double)row["MapViewX"];
                        double y = (double)row["MapViewY"] + yOffset; //correct the y value
                        double[] inCoords = { x, y };
                        // The transform takes {x, y} and returns result[0] as longitude and
                        // result[1] as latitude, which is how the parameters below use them.
                        double[] result = trans.MathTransform.Transform(inCoords);
                        // Results are narrowed from double to float before being stored.
                        dbManager.AddParameter("WGS84Longitude", (float)result[0], SqlDbType.Float);
                        dbManager.AddParameter("WGS84Latitude", (float)result[1], SqlDbType.Float);
                        dbManager.AddParameter("IntersectionID", id, SqlDbType.Int);
                        dbManager.ExecuteNonQueryWithPrepare("update UI_Intersections set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude where IntersectionID = @IntersectionID");
                    }
                }
                else
                {
                    bOk = false;
                }

                //Find and convert all Vertex centers
                strQuery = "select RoadID, VertexID, MapViewX, MapViewY from UI_Vertex";
                // Vertices are keyed by RoadID and VertexID together, so both go into the WHERE
                // clause.
                myDataTable = dbManager.ExecuteQueryWithPrepare(strQuery);
                if (myDataTable != null)
                {
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        int roadid = (int)row["RoadID"];
                        int vertexid = (int)row["VertexID"];
                        if (row["MapViewX"] == System.DBNull.Value) continue;
                        double x = (double)row["MapViewX"];
                        double y = (double)row["MapViewY"] + yOffset;
                        double[] inCoords = { x, y };
                        double[] result = trans.MathTransform.Transform(inCoords);
                        dbManager.AddParameter("WGS84Longitude", (float)result[0], SqlDbType.Float);
                        dbManager.AddParameter("WGS84Latitude", (float)result[1], SqlDbType.Float);
                        dbManager.AddParameter("RoadID", roadid, SqlDbType.Int);
                        dbManager.AddParameter("VertexID", vertexid, SqlDbType.Int);
                        dbManager.ExecuteNonQueryWithPrepare("update UI_Vertex set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude where RoadID = @RoadID and VertexID = @VertexID");
                    }
                }
                else
                {
                    bOk = false;
                }

                //Find and convert all map view centers
                strQuery = "select UserID, MapViewX, MapViewY from UI_UserMapViewSettings";
                // User map view centers use the same null-X skip and transform as the
                // intersections.
                myDataTable = dbManager.ExecuteQueryWithPrepare(strQuery);
                if (myDataTable != null)
                {
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        int userid = (int)row["UserID"];
                        if (row["MapViewX"] == System.DBNull.Value) continue;
                        double x = (double)row["MapViewX"];
                        double y = (double)row["MapViewY"] + yOffset;
                        double[] inCoords = { x, y };
                        double[] result = trans.MathTransform.Transform(inCoords);
                        dbManager.AddParameter("WGS84Longitude", (float)result[0], SqlDbType.Float);
                        dbManager.AddParameter("WGS84Latitude", (float)result[1], SqlDbType.Float);
                        dbManager.AddParameter("UserID", userid, SqlDbType.Int);
                        dbManager.ExecuteNonQueryWithPrepare("update UI_UserMapViewSettings set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude where UserID = @UserID");
                    }
                }
                else
                {
                    bOk = false;
                }

                //Find and convert all area centers
                strQuery = "select AreaID, CenterX, CenterY from Areas";
                // Areas keep their coordinates in CenterX and CenterY rather than MapViewX and
                // MapViewY.
                myDataTable = dbManager.ExecuteQueryWithPrepare(strQuery);
                if (myDataTable != null)
                {
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        int areaid = (int)row["AreaID"];
                        if (row["CenterX"] == System.DBNull.Value) continue;
                        double x = (double)row["CenterX"];
                        double y = (double)row["CenterY"] + yOffset;
                        double[] inCoords = { x, y };
                        double[] result = trans.MathTransform.Transform(inCoords);
                        dbManager.AddParameter("WGS84Longitude", (float)result[0], SqlDbType.Float);
                        dbManager.AddParameter("WGS84Latitude", (float)result[1], SqlDbType.Float);
                        dbManager.AddParameter("AreaID", areaid, SqlDbType.Int);
                        dbManager.ExecuteNonQueryWithPrepare("update Areas set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude where AreaID = @AreaID");
                    }
                }
                else
                {
                    bOk = false;
                }

                //Find and convert all map view centers
                strQuery = "select UserID, MapViewX, MapViewY from UI_UserMapViewSettings";
                myDataTable = dbManager.ExecuteQueryWithPrepare(strQuery);
                if (myDataTable != null)
                {
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        int areaid = (int)row["UserID"];
                        if (row["MapViewX"] == System.DBNull.Value) continue;
                        double x = (double)row["MapViewX"];
                        double y = (double)row["MapViewY"] + yOffset;
                        double[] inCoords = { x, y };
                        double[] result = trans.MathTransform.Transform(inCoords);
                        dbManager.AddParameter("WGS84Longitude", (float)result[0], SqlDbType.Float);
                        dbManager.AddParameter("WGS84Latitude", (float)result[1], SqlDbType.Float);
                        dbManager.AddParameter("UserID", areaid, SqlDbType.Int);
                        dbManager.ExecuteNonQueryWithPrepare("update UI_UserMapViewSettings set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude where UserID = @UserID");
                    }
                }
                else
                {
                    bOk = false;
                }

                //Find and convert all map view centers
                strQuery = "select ViewID, UserID, MapCenterX, MapCenterY from MG_UserViews";
                // Saved views are keyed by ViewID and UserID, and their centers come from
                // MapCenterX and MapCenterY.
                myDataTable = dbManager.ExecuteQueryWithPrepare(strQuery);
                if (myDataTable != null)
                {
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        int viewid = (int)row["ViewID"];
                        int userid = (int)row["UserID"];
                        if (row["MapCenterX"] == System.DBNull.Value) continue;
                        double x = (double)row["MapCenterX"];
                        double y = (double)row["MapCenterY"] + yOffset;
                        double[] inCoords = { x, y };
                        double[] result = trans.MathTransform.Transform(inCoords);
                        dbManager.AddParameter("WGS84Longitude", (float)result[0], SqlDbType.Float);
                        dbManager.AddParameter("WGS84Latitude", (float)result[1], SqlDbType.Float);
                        dbManager.AddParameter("UserID", userid, SqlDbType.Int);
                        dbManager.AddParameter("ViewID", viewid, SqlDbType.Int);
                        dbManager.ExecuteNonQueryWithPrepare("update MG_UserViews set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude where ViewID = @ViewID and UserID = @UserID");
                    }
                }
                else
                {
                    bOk = false;
                }
            }
            catch (Exception)
            {
                // The exception is discarded; the caller only sees false.
                bOk = false;
            }

            return bOk;
        }

        /// <summary>
        /// Returns the GUID column of the camera whose CameraID equals cameraId as text. Returns
        /// null when cameraId is not an integer, when no row matches, or when any exception occurs.
        /// </summary>
        [WebMethod(Description = "")]
        public string VideoSearchGetCameraGuiId(string cameraId)
        {
            string result = null;

            try
            {
                // int.Parse throws on non-numeric or out-of-range text. The empty catch below
                // turns that into a null result.
                int id = int.Parse(cameraId);

                DbManager dbManager = new DbManager();
                dbManager.CommandType = CommandType.Text;

                dbManager.AddParameter("@ID", id, SqlDbType.Int);
                string query = "SELECT GUID FROM Cameras WHERE CameraID = @ID";
                DataTable dt = dbManager.ExecuteQueryWithPrepare(query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only the first matching row is used.
                    result = dt.Rows[0]["GUID"].ToString();
                }

            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Maps a VbidUnitID to the GuiID of its camera through the join on CameraID. Returns null
        /// for non-numeric input, no match or any exception.
        /// </summary>
        [WebMethod(Description = "")]
        public string VideoSearchGetGetCameraGuiIdFromVbidUnitId(string vbidUnitId)
        {
            string result = null;

            try
            {
                int id = int.Parse(vbidUnitId);

                DbManager dbManager = new DbManager();
                dbManager.CommandType = CommandType.Text;

                dbManager.AddParameter("@ID", id, SqlDbType.Int);
                string query = "SELECT C.GuiID FROM VbidUnits V INNER JOIN Cameras C ON C.CameraID = V.CameraID WHERE VbidUnitID = @ID";
                DataTable dt = dbManager.ExecuteQueryWithPrepare(query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    result = dt.Rows[0]["GuiID"].ToString();
                }

            }
            catch
            {
            }

            return result;
        }
        
        //Rtd configuration
        [WebMethod(Description = "")]
        public DataTable GetRTDReports()
        {
            // Returns every RTD task ordered by ReportID.
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            // MailList is stored comma-separated by UpdateRTDConfigurationForReport and returned
            // with semicolons, so "a,b" comes back as "a;b".
            string strQuery = "select ReportID, replace(MailList,',',';') as MailList,DataCoverage,TimeResolution,Description,Free_Text from Rtd_Tasks order by ReportID";

            return dbManager.ExecuteQuery(strQuery);
        }

        /// <summary>
        /// Returns all section columns for one report, ordered by SortOrder, which the update
        /// method numbers from 1.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable GetRTDSectionsForReport(int reportid)
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            dbManager.AddParameter("@ReportID", reportid, SqlDbType.Int);

            string strQuery = "select * from Rtd_Sections where ReportID = @ReportID" + "  order by SortOrder";

            return dbManager.ExecuteQueryWithPrepare(strQuery);
        }

        [WebMethod(Description = "")]
        public DataTable GetRTDMotsForReport(int reportid)
        {
            // Direction 1 selects the rows this method returns. GetRTDMedsForReport uses 2, and
            // both values come from the Direction field of the detector rows sent to
            // UpdateRTDConfigurationForReport.
            int iMotDir = 1;

            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            // The inner join keeps only directions whose section belongs to the same report. The
            // left joins keep directions that have no matching detector, leaving MaintenanceCode,
            // DetectorType and ExternalCode null for them. reportid and the direction are ints, so
            // their concatenation adds digits only.
            string strQuery = @"
            select RD.SectionID, RD.ProgressID, RD.ReportedName, RD.Operation, RD.ControllerID, D.MaintenanceCode, DT.Name as DetectorType, D.ExternalCode from Rtd_Directions RD
            inner join Rtd_Sections RS on RS.SectionID = RD.SectionID and RD.ReportID = RS.ReportID
            left join 
	            Detectors D on 
		            D.ControllerID = RD.ControllerID AND D.ProgressID = RD.ProgressID
            left join DetectorTypes DT on DT.DetectorTypeID = D.DetectorTypeID
            where RD.ReportID = " + reportid + " and RD.Direction = " + iMotDir + " order by RD.SortOrder";

            return dbManager.ExecuteQuery(strQuery);
        }

        [WebMethod(Description = "")]
        public DataTable GetRTDMedsForReport(int reportid)
        {
            int iMedDir = 2;

            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;

            // Same query as GetRTDMotsForReport except that it filters on direction 2.
            string strQuery = @"
            select RD.SectionID, RD.ProgressID, RD.ReportedName, RD.Operation, RD.ControllerID, D.MaintenanceCode, DT.Name as DetectorType, D.ExternalCode from Rtd_Directions RD
            inner join Rtd_Sections RS on RS.SectionID = RD.SectionID and RD.ReportID = RS.ReportID
            left join 
	            Detectors D on 
		            D.ControllerID = RD.ControllerID AND D.ProgressID = RD.ProgressID
            left join DetectorTypes DT on DT.DetectorTypeID = D.DetectorTypeID
            where RD.ReportID = " + reportid + " and RD.Direction = " + iMedDir + " order by RD.SortOrder";

            return dbManager.ExecuteQuery(strQuery);
        }

        /// <summary>
        /// Replaces an RTD report's sections and directions and rewrites its task row as one
        /// transaction. Directions are inserted before sections because each section's
        /// Controller_Version text is built by reading back the Rtd_Directions rows just inserted.
        /// Returns true only if every statement succeeded; an exception rolls back and is rethrown.
        /// </summary>
        [WebMethod(Description = "")]
        public bool UpdateRTDConfigurationForReport(int reportid, string description, int datacoverage, int timeresolution, int nocounttimeout, string freetext, ArrayList sections, ArrayList detectors, ArrayList controllers, ArrayList recipients)
        {
            bool bOk = true;

            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            dbm.BeginTransaction();

            try
            {
            //delete sections
            string strQuery = "delete from Rtd_Sections where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);
            
            //update the main rtd task
            strQuery = "update Rtd_Tasks set LastExecutionTime=null,Description=@Description,DataCoverage=@DataCoverage,TimeResolution=@TimeResolution,NoCountTimeout=@NoCountTimeout,MailList=@MailList,Free_Text=@Free_Text where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            dbm.AddParameter("@Description", description, SqlDbType.VarChar, 50);
            dbm.AddParameter("@DataCoverage", datacoverage, SqlDbType.Int);
            dbm.AddParameter("@TimeResolution", timeresolution, SqlDbType.Int);
            dbm.AddParameter("@NoCountTimeout", nocounttimeout, SqlDbType.Int);
            // Recipients are joined with commas, as in the Mastra update, and are shown with
            // semicolons by GetRTDReports.
            string strRecipients = String.Join(",", (string[])recipients.ToArray(typeof(string)));
            dbm.AddParameter("@MailList", strRecipients, SqlDbType.VarChar, 255);
            // Free_Text is sent as VarChar(50).
            dbm.AddParameter("@Free_Text", freetext, SqlDbType.VarChar, 50);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //delete detectors
            strQuery = "delete from Rtd_Directions where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //insert detectors 
            for (int i = 0; i < detectors.Count; i++)
            {
                // Each detector entry is [SectionID, ProgressID, ReportedName, Direction,
                // Operation, ControllerID]. Every field except SectionID and ReportedName must
                // parse as an int, or the transaction rolls back.
                ArrayList rows = (ArrayList)detectors[i];
                strQuery = "insert into Rtd_Directions (ReportID, SectionID, ProgressID, ReportedName, SortOrder, Direction, Operation, ControllerID) values (@ReportID, @SectionID, @ProgressID, @ReportedName, @SortOrder, @Direction, @Operation, @ControllerID)";
                dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
                dbm.AddParameter("@SectionID", rows[0].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@ProgressID", int.Parse(rows[1].ToString()), SqlDbType.Int);
                dbm.AddParameter("@ReportedName", rows[2].ToString(), SqlDbType.VarChar, 100);
                // SortOrder is the position in the detector list plus one, and GetRTDMotsForReport
                // and GetRTDMedsForReport return rows in this order.
                dbm.AddParameter("@SortOrder", i + 1, SqlDbType.Int);
                dbm.AddParameter("@Direction", int.Parse(rows[3].ToString()), SqlDbType.Int);
                dbm.AddParameter("@Operation", int.Parse(rows[4].ToString()), SqlDbType.Int);
                dbm.AddParameter("@ControllerID", int.Parse(rows[5].ToString()), SqlDbType.Int);
                bOk &= dbm.ExecuteNonQuery(strQuery);

            }

            //insert sections 
            for (int i = 0; i < sections.Count; i++)
            {
                // Each section entry needs 15 items, indexes 0 to 14. A shorter list throws
                // ArgumentOutOfRangeException and rolls the transaction back.
                ArrayList rows = (ArrayList)sections[i];

                // Built as the descriptions of the controllers in the controllers list that have a
                // direction row for this section, joined by tabs.
                String controller_description = "";
                for (int j = 0; j < controllers.Count; j++)
                {
                    // The outer loop keeps the order of the controllers argument, so the
                    // descriptions appear in that order.
                    int controllerID = int.Parse(controllers[j].ToString());

                    // The query is rerun for every controller. It selects the ControllerID of each
                    // Rtd_Directions row with this SectionID, including rows inserted earlier in
                    // this transaction.
                    strQuery = "select ControllerID from Rtd_Directions where SectionID = @SectionID";
                    dbm.AddParameter("@SectionID", rows[0].ToString(), SqlDbType.VarChar, 50);
                    DataTable dt = dbm.ExecuteQuery(strQuery);

                    ArrayList controllerIDs = new ArrayList();
                    if (dt != null)
                    {
                        for (int k = 0; k < dt.Rows.Count; k++)
                        {
                            int controllerIDfromDB = int.Parse(dt.Rows[k]["ControllerID"].ToString());
                            // The first match appends the description and breaks, so a controller
                            // used by several directions of a section is added once.
                            if (controllerID == controllerIDfromDB)
                            {
                                int iLangMeas = 1;
                                // Calls GetControllerDescriptionForUserAndArea with 1, 0 and the
                                // controller ID and reads the first row's Description. An empty
                                // result throws on Rows[0] and rolls back.
                                DataTable controllerDesc = GetControllerDescriptionForUserAndArea(iLangMeas, 0, controllerID);
                                controller_description += controllerDesc.Rows[0]["Description"].ToString();
                                // The tab depends on the position in the controllers list, not on
                                // whether a later controller matches. For example, with
                                // controllers [5, 7] and only 5 used by the section, the text is
                                // "desc5\t". With both used, it is "desc5\tdesc7".
                                if (j + 1 < controllers.Count)
                                {
                                    controller_description += "\t";
                                }
                                break;
                            }
                        }
                    }

                }
                // The column order differs from the list order: rows[2] feeds MunicipalityInfo and
                // rows[3] feeds Owner. Only NPRA_Number, taken from rows[1], must parse as an int.
                strQuery = "insert into Rtd_Sections (ReportID, SectionID, NPRA_Number, SortOrder, Owner, MunicipalityInfo, PlaceName, RoadID, Coordinate, ComputerApplicationMaker, Controller_Version, AdjInfo, Mot_Dir_Name, Med_Dir_Name, Mot_Dir_Descr, Med_Dir_Descr, Mot_Speed_Max, Med_Speed_Max) values (@ReportID, @SectionID, @NPRA_Number, @SortOrder, @Owner, @MunicipalityInfo, @PlaceName, @RoadID, @Coordinate, @ComputerApplicationMaker, @Controller_Version, @AdjInfo, @Mot_Dir_Name, @Med_Dir_Name, @Mot_Dir_Descr, @Med_Dir_Descr, @Mot_Speed_Max, @Med_Speed_Max)";

                dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
                dbm.AddParameter("@SectionID", rows[0].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@NPRA_Number", int.Parse(rows[1].ToString()), SqlDbType.Int);
                dbm.AddParameter("@SortOrder", i + 1, SqlDbType.Int);
                dbm.AddParameter("@MunicipalityInfo", rows[2].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Owner", rows[3].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@PlaceName", rows[4].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@RoadID", rows[5].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Coordinate", rows[6].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@ComputerApplicationMaker", rows[7].ToString(), SqlDbType.VarChar, 50);
                // The tab-joined controller descriptions are sent as VarChar(150).
                dbm.AddParameter("@Controller_Version", controller_description, SqlDbType.VarChar, 150);
                dbm.AddParameter("@AdjInfo", rows[8].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Mot_Dir_Name", rows[9].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Med_Dir_Name", rows[10].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Mot_Dir_Descr", rows[11].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Med_Dir_Descr", rows[12].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Mot_Speed_Max", rows[13].ToString(), SqlDbType.VarChar, 50);
                dbm.AddParameter("@Med_Speed_Max", rows[14].ToString(), SqlDbType.VarChar, 50);
                bOk &= dbm.ExecuteNonQuery(strQuery);
            }
            }
            catch
            {
                dbm.RollbackTransaction();
                throw;
            }

            // The commit happens after the section inserts, so a false from any statement discards
            // the whole replacement.
            if (bOk)
            {
                dbm.CommitTransaction();
            }
            else
            {
                dbm.RollbackTransaction();
            }
            return bOk;
        }

        /// <summary>
        /// Inserts an RTD task whose ReportID is one more than the current maximum, or 1 when the
        /// table is empty. For example, a maximum of 7 gives 8. MailList and Free_Text are not set
        /// here, and the new ID is not returned, only the ExecuteNonQuery result.
        /// </summary>
        [WebMethod(Description = "")]
        public bool InsertRTDReport(string description, int datacoverage, int timeresolution, int nocounttimeout)
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            //new RTD-report at next ID
            string strQuery = @"
                    insert into Rtd_Tasks (ReportID, Description, DataCoverage,TimeResolution,NoCountTimeout) 
                    select 
                        isnull(max(ReportID),0)+1 as newReportID,
                        @Description,
                        @DataCoverage,
                        @TimeResolution,
                        @NoCountTimeout
                    from Rtd_Tasks
                    ";
            dbm.AddParameter("@Description", description, SqlDbType.VarChar, 50);
            dbm.AddParameter("@DataCoverage", datacoverage, SqlDbType.Int);
            dbm.AddParameter("@TimeResolution", timeresolution, SqlDbType.Int);
            dbm.AddParameter("@NoCountTimeout", nocounttimeout, SqlDbType.Int);

            return dbm.ExecuteNonQuery(strQuery);
        }
        /// <summary>
        /// Deletes an RTD report's sections, its directions and then its task row, without
        /// beginning a transaction. Returns true only if all three deletes return true.
        /// </summary>
        [WebMethod(Description = "")]
        public bool DeleteRTDReport(int reportid)
        {
            bool bOk = true;

            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            //delete rtd sections
            string strQuery = "delete from Rtd_Sections where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //delete rtd detectors-directions
            strQuery = "delete from Rtd_Directions where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            //delete rtd task
            strQuery = "delete from Rtd_Tasks where ReportID = @ReportID";
            dbm.AddParameter("@ReportID", reportid, SqlDbType.Int);
            bOk &= dbm.ExecuteNonQuery(strQuery);

            return bOk;
        }
    }
