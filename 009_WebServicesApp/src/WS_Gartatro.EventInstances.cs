/*
 * Manages event records in the D_EVT tables, or in their _UNTRUSTED copies when a call passes
 * isUntrusted: it inserts a header row per event code, adds dated instance rows, repoints the
 * header at its newest instance, stores attributes and attachments, and reads events back.
 * Creation is a chain: CreateEvent writes the header, CreateEventInstance inserts an instance and
 * then repoints the header by code, and SaveAttachments hangs files on the newest non-archived
 * instance. Update reuses CreateEventInstance and then archives every older instance of the code.
 * The read methods join the header to the instance it points at, and they query only the trusted
 * tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using AccessLibrary;
using System.Xml.Linq;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.Data.OleDb;
using System.IO;

public partial class WS_Gartatro : System.Web.Services.WebService
{
    /// <summary>
    /// Returns true only when both the instance insert and the follow-up batch succeed, and when
    /// any attachments are also saved. Only SqlException is caught and turned into false; any other
    /// exception reaches the caller. If the insert fails, no follow-up step runs.
    /// </summary>
    [WebMethod(Description = "EventManager - Create the event by Create button")]
    public Boolean CreateEventInstance(string eventCode, int situationId, System.Char status, Int32 archived, int creatorUserId, int valid, int validatorUserId, DateTime? validFrom, DateTime? validTo,
        int eventTypeId, int eventSubtypeId, DateTime? updateTime, DateTime? startTime, DateTime? stopTime, int visible, int simulated, int predicted, int priority, int severity, String supplierCode, String source, String streetName,
        int locationType, float x, float y, String srs, string notes,int arcId, int onBothDir, int published, string details, string linkedeventcode, string attributes, string attachments, string AttachmentsTempDir,
         string eventTitle, int eventThirdPartyAgencyId, int? eventAssigneeId, int? eventImpactId, bool isUntrusted)
    {
        // Both flags start false, so a SqlException before a statement runs still gives false.
        bool rDBEvent = false;
        bool rDBevtI = false;


        try
        {
            string strQuery = string.Empty;
            DbManager dbManager = new DbManager(m_strConnString);
            dbManager.CommandType = CommandType.Text;

            // Location type 2 is handled as an area. The arc becomes NULL and arcId and onBothDir
            // are zeroed, so arcIdStr later becomes "NULL" and ONBOTHDIR is stored as 0. In this
            // branch the caller's x and y are kept.
            if (locationType == 2)//Area
            {
                dbManager.AddParameter("@ARCID", DBNull.Value, SqlDbType.Int, 10);
                arcId = 0;
                onBothDir = 0;
            }
            else
            {
                dbManager.AddParameter("@ARCID", arcId, SqlDbType.Int, 10);
                // For arc locations, the caller's coordinates are replaced by the centre of the
                // arc's bounding envelope. For example, MinX 10 and MaxX 20 give x 15.
                strQuery = @"SELECT(the_geom_Envelope_MinX + the_geom_Envelope_MaxX)/2 AS x,
					(the_geom_Envelope_MinY + the_geom_Envelope_MaxY)/2 AS y
                FROM S_ARC A
                WHERE id_arc = @ARCID";
                DataTable dtArcCoords = dbManager.ExecuteQuery(strQuery);

                // Zeroing first means an arcId with no S_ARC row is stored at 0,0 rather than at
                // the caller's point. If several rows come back, the last one wins.
                x = 0;
                y = 0;

                foreach (DataRow r in dtArcCoords.Rows)
                {
                    x = Convert.ToSingle(r["x"]);
                    y = Convert.ToSingle(r["y"]);
                }
            }
            dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
            // Both 0 and -1 mean "no situation". The parameter still gets a value, but the insert
            // text uses a literal NULL instead (see situationIdStr).
            if (situationId != 0 && situationId != -1)
            {
                dbManager.AddParameter("@SITUATIONID", situationId, SqlDbType.Int, 10);
            }
            else
            {
                dbManager.AddParameter("@SITUATIONID", 0, SqlDbType.Int, 10);
            }
            dbManager.AddParameter("@STATUS", status, SqlDbType.VarChar, 1);
            dbManager.AddParameter("@ARCHIVED", archived, SqlDbType.VarChar, 10);
            dbManager.AddParameter("@CREATORUSERID", creatorUserId, SqlDbType.Int, 10);
            dbManager.AddParameter("@VALID", valid, SqlDbType.SmallInt, 10);
            dbManager.AddParameter("@VALIDATORUSERID", validatorUserId, SqlDbType.Int, 10);
            dbManager.AddParameter("@VALIDFROM", validFrom, SqlDbType.DateTime, 10);
            // A null validTo is stored as DBNull rather than passed as an empty nullable.
            if (validTo.Equals(String.Empty) || !validTo.HasValue)
            {
                dbManager.AddParameter("@VALIDTO", DBNull.Value, SqlDbType.DateTime, 10);
            }
            else
            {
                dbManager.AddParameter("@VALIDTO", validTo, SqlDbType.DateTime, 10);
            }
            dbManager.AddParameter("@EVENTTYPEID", eventTypeId, SqlDbType.Int, 10);
            dbManager.AddParameter("@EVENTSUBTYPEID", eventSubtypeId, SqlDbType.Int, 10);
            // The stored update time is the web server's local clock at the moment of the call.
            dbManager.AddParameter("@UPDATETIME", DateTime.Now, SqlDbType.DateTime, 10);
            dbManager.AddParameter("@STARTTIME", startTime, SqlDbType.DateTime, 10);
            // A null stopTime is stored as DBNull, the same as validTo.
            if (stopTime.Equals(String.Empty) || !stopTime.HasValue)
            {
                dbManager.AddParameter("@STOPTIME", DBNull.Value, SqlDbType.DateTime, 10);
            }
            else
            {
                dbManager.AddParameter("@STOPTIME", stopTime, SqlDbType.DateTime, 10);
            }
            dbManager.AddParameter("@VISIBLE", visible, SqlDbType.SmallInt, 10);
            dbManager.AddParameter("@SIMULATED", simulated, SqlDbType.SmallInt, 10);
            dbManager.AddParameter("@PREDICTED", predicted, SqlDbType.SmallInt, 10);
            dbManager.AddParameter("@PRIORITY", priority, SqlDbType.SmallInt, 10);
            dbManager.AddParameter("@SEVERITY", severity, SqlDbType.SmallInt, 10);
            dbManager.AddParameter("@SUPPLIERCODE", supplierCode, SqlDbType.VarChar, 10);
            dbManager.AddParameter("@SOURCE", source, SqlDbType.NVarChar, 4000);
            dbManager.AddParameter("@STREETNAME", streetName, SqlDbType.NVarChar, 80);
            dbManager.AddParameter("@LOCATIONTYPE", locationType, SqlDbType.Int, 10);
            dbManager.AddParameter("@SRS", srs, SqlDbType.VarChar, 16);
            dbManager.AddParameter("@NOTES", notes, SqlDbType.NText, null);
            dbManager.AddParameter("@X", x, SqlDbType.Float, 10);
            dbManager.AddParameter("@Y", y, SqlDbType.Float, 10);
            dbManager.AddParameter("@ONBOTHDIR", onBothDir, SqlDbType.Bit, 1);
            dbManager.AddParameter("@PUBLISHED", published, SqlDbType.Bit, 1);
            dbManager.AddParameter("@DETAILS", details, SqlDbType.NVarChar, 4000);

            dbManager.AddParameter("@EVENTTITLE", eventTitle, SqlDbType.NVarChar, 255);
            dbManager.AddParameter("@EVENTTHIRDPARTYAGENCYID", eventThirdPartyAgencyId, SqlDbType.Int, 10);

            // Nullable assignee and impact ids map to DBNull when absent.
            if (eventAssigneeId == null)
            {
                dbManager.AddParameter("@ASSIGNEEUSERID", DBNull.Value, SqlDbType.Int, 10);
            }
            else
            {
                dbManager.AddParameter("@ASSIGNEEUSERID", eventAssigneeId.Value, SqlDbType.Int, 10);
            }

            if (eventImpactId == null)
            {
                dbManager.AddParameter("@EVENTIMPACTID", DBNull.Value, SqlDbType.Int, 10);
            }
            else
            {
                dbManager.AddParameter("@EVENTIMPACTID", eventImpactId.Value, SqlDbType.Int, 10);
            }

            // The arc id goes into the SQL text itself rather than as a parameter. Arc 0, which
            // every area event has after the branch above, is written as a literal NULL.
            String arcIdStr = "";
            if (arcId == 0)
            {
                arcIdStr = "NULL";
            }
            else
            {
                arcIdStr = arcId.ToString();
            }



            // Reads the model id of the instance the header currently points at, so the new
            // instance inherits the previous current instance's model. This must run before the
            // batch below repoints the header. A result of -1 (no header, no instance or a NULL
            // model) is written as a literal NULL.
            int idEvt = GetIdEvtModel(eventCode, isUntrusted);

            String id_evtModelStr = idEvt != -1 ? idEvt.ToString() : "NULL";

            String situationIdStr = "NULL";
            if (situationId != 0 && situationId != -1)
            {
                situationIdStr = "@SITUATIONID";
            }


            // The stored eventTypeId is not the argument. It is the first type mapping whose
            // subtype is @EVENTSUBTYPEID and whose macro type is @EVENTTYPEID, so callers pass a
            // macro type id. If no mapping matches, the subquery yields NULL.
            strQuery = @"
                insert  into D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE
                        (eventCode, situationId, status, archived,
                         creatorUserId,
                         valid, validatorUserId, validFrom, validTo,
                         eventTypeId, eventSubtypeId,
                         updateTime, startTime, stopTime,
                         visible, simulated, predicted, priority, severity, supplierCode, source,
                         streetName,
                         locationType, 
                         x,
                         y,
                         srs, 
                         notes,
                         arcId,
                         onBothDir, id_evtModel, published, details, eventTitle, eventThirdPartyAgencyId, assigneeUserId, impact)
                values  (@EVENTCODE, " + situationIdStr + @", @STATUS,
                         @ARCHIVED, @CREATORUSERID, @VALID, @VALIDATORUSERID,
                         @VALIDFROM, @VALIDTO, (select TOP(1) t.eventTypeId from S_EVTDD_TYPEMAPPING t 
                        JOIN S_EVTDD_MACROTYPEMAPPING tm ON tm.eventTypeId = t.eventTypeId
                        WHERE t.eventSubtypeId = @EVENTSUBTYPEID AND tm.eventMacroTypeId = @EVENTTYPEID),
                         @EVENTSUBTYPEID, @UPDATETIME, @STARTTIME, @STOPTIME, @VISIBLE,
                         @SIMULATED, @PREDICTED, @PRIORITY, @SEVERITY, @SUPPLIERCODE, @SOURCE,
                         @STREETNAME, @LOCATIONTYPE, @X, @Y, @SRS, @NOTES, " + arcIdStr + ", @ONBOTHDIR, " + id_evtModelStr + @", @PUBLISHED, @DETAILS, @EVENTTITLE, @EVENTTHIRDPARTYAGENCYID, @ASSIGNEEUSERID, @EVENTIMPACTID)
                         ";
            // The boolean from this insert decides whether any follow-up batch runs.
            rDBevtI = dbManager.ExecuteNonQuery(strQuery);

            if (rDBevtI && !string.IsNullOrEmpty(linkedeventcode))
            {

                dbManager.AddParameter("@LINKEDEVENTCODE", linkedeventcode, SqlDbType.NVarChar, 100);
                dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
                dbManager.AddParameter("@Attributes", attributes, SqlDbType.NVarChar, 4000);



                // The highest instance id for the code is taken as the row just inserted. The
                // header is pointed at it and notValidEventInstanceId is cleared. Attribute 119
                // records the linked event code, and SP_SetEventAttributes receives the attribute
                // string with flag 1 for untrusted or 0 for trusted. If CreateEvent never wrote
                // the header, the UPDATE matches no row.
                strQuery = @" DECLARE @newinstance varchar(20);
                         SELECT @newinstance = (select MAX(eventInstanceId) from D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE where eventCode = @EVENTCODE);
                         UPDATE 
                            D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENT
                         SET 
                            eventInstanceId = @newinstance, notValidEventInstanceId = NULL
                         WHERE 
                            eventCode = @eventCode;
                         
                        INSERT INTO 
                            D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_ATTRIBUTE(eventInstanceId, attributeId, value)
                        VALUES
                            (@newinstance, 119, @LINKEDEVENTCODE);
                        
                        EXECUTE [dbo].[SP_SetEventAttributes] @Attributes, @newinstance, " + (isUntrusted ? "1" : "0") + @";
                        ";
                rDBEvent = dbManager.ExecuteNonQuery(strQuery);
            }
            else if (rDBevtI)
            {
                dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
                dbManager.AddParameter("@Attributes", attributes, SqlDbType.NVarChar, 4000);
                // This is the same repoint and attribute step as above, without the linked-code
                // attribute.
                strQuery = @"DECLARE @newinstance varchar(20);
                        SELECT @newinstance = (select MAX(eventInstanceId) from D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE where eventCode = @EVENTCODE);
                        update D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENT
                        SET eventInstanceId = @newinstance, notValidEventInstanceId = NULL
                        WHERE eventCode = @eventCode;
                        EXECUTE [dbo].[SP_SetEventAttributes] @Attributes, @newinstance, " + (isUntrusted ? "1" : "0") + @";
                        ";
                rDBEvent = dbManager.ExecuteNonQuery(strQuery);
            }

            // An empty attachments string skips the file step; any other value, null included,
            // goes on to SaveAttachments.
            if (rDBEvent && attachments != "")
            {
                rDBEvent = SaveAttachments(eventCode, attachments, AttachmentsTempDir, isUntrusted);
            }

        }

        catch (System.Data.SqlClient.SqlException e)
        {
            // The exception text is discarded, so the caller only ever sees false.
            e.ToString();
            rDBEvent = false;
        }

        return (rDBEvent && rDBevtI);
    }

    /// <summary>
    /// The attachments string holds entries split by '§', each "id|fileName". A nonzero id copies
    /// an existing attachment row to the newest instance, and id "0" loads a new file from
    /// AttachmentsTempDir. For example, "17|a.pdf§0|b.png" copies attachment 17, then reads b.png.
    /// Any exception, such as a missing file or an entry without '|', makes it return false; rows
    /// already inserted stay.
    /// </summary>
    private bool SaveAttachments(string eventCode, string attachments, string AttachmentsTempDir, bool isUntrusted)
    {
        bool AttachmentSaved = true;
        try
        {
            DbManager dbManager = new DbManager(m_strConnString);
            dbManager.CommandType = CommandType.Text;

            DataTable dataTable = new DataTable();

            dbManager.AddParameter("@EventCodeAdded", eventCode, SqlDbType.VarChar, 90);
            // Only non-archived instances count, so the target is the newest active instance of
            // the code.
            string strQuery = "SELECT MAX(eventInstanceId) AS M FROM D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE WHERE eventCode = @EventCodeAdded AND Archived = 0";

            dataTable = dbManager.ExecuteQuery(strQuery);

            if (dataTable != null)
            {
                // MAX over no matching rows still returns one row holding NULL. The int cast then
                // throws, and the catch below turns that into false.
                int MaxEventInstanceID = (int)dataTable.Rows[0]["M"];

                if (MaxEventInstanceID > 0)
                {

                    string[] attacchments_file_name = new string[] { "" };
                    attacchments_file_name = attachments.Split('§');

                    for (int i = 0; i < attacchments_file_name.Length; i++)
                    {
                        // The first pass copies existing attachments. INSERT…SELECT duplicates the
                        // file name and content under the new instance id, and the source row
                        // stays in place.
                        if (attacchments_file_name[i].Split('|')[0] != "0")
                        {
                            // The instance id is formatted into the text with string.Format. The
                            // attachment id stays a parameter and is bound as a string.
                            string strIns = string.Format(@"INSERT INTO D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_ATTACHMENTS (eventInstanceId, FileName, [content]) 
                            SELECT {0}, FileName, [content] FROM D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_ATTACHMENTS WHERE attachmentId = @AttachmentId", MaxEventInstanceID);
                            // Each copy uses its own DbManager, which carries only that entry's
                            // @AttachmentId.
                            DbManager dbManagerCopy = new DbManager(m_strConnString);
                            dbManagerCopy.CommandType = CommandType.Text;
                            dbManagerCopy.AddParameter("@AttachmentId", attacchments_file_name[i].Split('|')[0], SqlDbType.VarChar, 90);
                            dbManagerCopy.ExecuteNonQuery(strIns);
                        }
                    }
                    // The second pass handles new uploads, so copied attachments are inserted
                    // before new files.
                    for (int i = 0; i < attacchments_file_name.Length; i++)
                    {

                        if (attacchments_file_name[i].Split('|')[0] == "0")
                        {
                            // A new attachment is a file that Upload.aspx put in the temp folder by its name alone.
                            if (attacchments_file_name[i].Split('|')[1].IndexOfAny(new char[] { '/', '\\' }) >= 0)
                                throw new ArgumentException("Invalid attachment name", "attachments");
                            // The file is opened by name under the temp directory and read in one
                            // Read call. Its length becomes FileSize, which also sizes the content
                            // parameter.
                            FileStream stfile = new FileStream(AttachmentsTempDir + "\\" + attacchments_file_name[i].Split('|')[1], FileMode.Open);
                            byte[] ImageContent = new byte[stfile.Length + 1];
                            int FileSize = (int)stfile.Length;
                            stfile.Read(ImageContent, 0, FileSize);
                            stfile.Close();


                            // Each new file is inserted through its own DbManager with its own
                            // three parameters.
                            DbManager dbManagerAttachment = new DbManager(m_strConnString);

                            dbManagerAttachment.AddParameter("@EventId", MaxEventInstanceID, SqlDbType.Int, 90);
                            dbManagerAttachment.AddParameter("@fileName", attacchments_file_name[i].Split('|')[1], SqlDbType.NVarChar, 1000);
                            dbManagerAttachment.AddParameter("@Content", ImageContent, SqlDbType.VarBinary, FileSize);
                            dbManagerAttachment.CommandType = CommandType.Text;

                            String strQueryAttachment = @"
	  	                        INSERT INTO D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_ATTACHMENTS
                                 (eventInstanceId, fileName, [content])
	                          VALUES(@EventId, @fileName, @Content)";

                            dbManagerAttachment.ExecuteNonQuery(strQueryAttachment);

                        }
                    }
                }
                else
                {
                    // A maximum id of 0 or less counts as having no instance to attach to.
                    AttachmentSaved = false;
                }
            }
        }
        catch (Exception)
        {
            AttachmentSaved = false;
        }
        return AttachmentSaved;
    }

    /// <summary>
    /// Inserts the header row that CreateEventInstance and Update later repoint by code. The code
    /// is upper-cased with the invariant culture, so "ab12" is stored as "AB12", while the other
    /// methods use the code exactly as passed.
    /// </summary>
    [WebMethod(Description = "EventManager - Create event into table")]
    public Boolean CreateEvent(String eventCode, DateTime InputTime, Int32 archived, bool isUntrusted)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.AddParameter("@EVENTCODE", eventCode.ToUpperInvariant(), SqlDbType.VarChar, 90);
        dbManager.AddParameter("@INPUTTIME", InputTime, SqlDbType.DateTime, 10);
        dbManager.AddParameter("@ARCHIVED", archived, SqlDbType.Int, 10);

        dbManager.CommandType = CommandType.Text;
        String strQuery = @"
	  	        INSERT INTO D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENT
                 (eventCode, inputTime, archived)
	          VALUES(@EVENTCODE, 
                @INPUTTIME, @ARCHIVED)";

        return dbManager.ExecuteNonQuery(strQuery);
    }


    /// <summary>
    /// Passes the id to stored procedure SP_GetAttachment without setting CommandType, so the call
    /// relies on DbManager's default command type.
    /// </summary>
    [WebMethod(Description = "Get attachment file")]
    public DataTable GetAttachment(int attachmentId)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.AddParameter("@AttachmentId", attachmentId);
        return dbManager.ExecuteQuery("SP_GetAttachment");
    }



    /// <summary>
    /// Lists the codes of events whose mergedInto is the given code. The inner join keeps only
    /// events whose header points at an existing instance.
    /// </summary>
    [WebMethod(Description = "EventManager - Get Merged code from father")]
    public DataTable GetCodeFromMerge(string eventCode)
    {
        DbManager dbManager = new DbManager(m_strConnString);

        dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
        dbManager.CommandType = CommandType.Text;

        String strQuery = @"
                     SELECT
                     EV.eventCode                       
                    FROM D_EVT_EVENTINSTANCE AS EVI JOIN D_EVT_EVENT as EV
                    ON EVI.eventInstanceId = EV.eventInstanceId
                    WHERE EV.mergedInto=@EVENTCODE
                    
";
        return dbManager.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Returns the current instances of events merged into the given code, keeping rows that are
    /// not archived or that have status 'T'. The eventTypeId column holds the first macro type
    /// mapped to the stored type, which is the form CreateEventInstance expects as input.
    /// </summary>
    [WebMethod(Description = "EventManager - Get Merged event from father")]
    public DataTable GetEventInfoFromMerge(string eventCode)
    {
        DbManager dbManager = new DbManager(m_strConnString);

        dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
        dbManager.CommandType = CommandType.Text;

        String strQuery = @"
                     SELECT
                     EVI.eventCode,  
                     (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId) as eventTypeId,
                     EVI.eventSubtypeId,
                     EVI.eventImpactId,
                     EVI.eventInstanceId,
                     EVI.validFrom,
                     EVI.validTo,
                     EVI.source,
                     EVI.valid,
                     EVI.notes,
                     EVI.details,
                     EVI.published,
                     EVI.locationType,
                     EVI.arcId,
                     EVI.onBothDir,
                     EVI.streetName,
					 EVI.severity,
                     EVI.x,
                     EVI.y,
                   EVI.status,
                     EV.readonly
                    FROM D_EVT_EVENTINSTANCE AS EVI JOIN D_EVT_EVENT as EV
                    ON EVI.eventInstanceId = EV.eventInstanceId
                    WHERE EV.mergedInto=@EVENTCODE
                    AND (archived=0 OR status='T')
";
        return dbManager.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Returns one row per arc of the event's current instance, ordered by arcOrder, with the
    /// instance fields repeated on each row. An event without arcs gives a single row with null arc
    /// columns through the left joins. streetName joins all the instance's road names with ", " in
    /// one value, while roadName is the name for that row's arc. wktGeometry is the area geometry
    /// as WKT.
    /// </summary>
    [WebMethod(Description = "EventManager - Get event info searching by eventcode")]
    public DataTable GetEventInfo(string eventCode)
    {
        DbManager dbManager = new DbManager(m_strConnString);

        dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
        dbManager.CommandType = CommandType.Text;


        String strQuery = @"
                        SELECT
                     EVI.eventCode,  
                     (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId) as eventTypeId,
                     EVI.eventSubtypeId,
                     EVI.eventInstanceId,
                     EVI.validFrom,
                     EVI.validTo,
                     EVI.source,
                     EVI.valid,
                     EVI.notes,
                     EVI.details,
                     EVI.published,
                     EVI.locationType,
                     EVI.arcId,
                     EVI.onBothDir,
                     E.readonly,
                    (SELECT STRING_AGG(nn.Road_name, ', ') 
                    FROM D_EVT_EVENTINSTANCE eii left outer join D_EVT_ARCS  DEA On DEA.eventInstanceId =eii.eventInstanceId
		          left outer join S_TOPONOM_AUX_ARC_NAMES nn On nn.id_arc = DEA.arcId where eii.eventInstanceId =EVI.eventInstanceId
		              ) AS streetName,	
					EVI.severity,
                     EVI.x,
                     EVI.y,
                    EVI.status,
					EVI.eventTitle,
					EVI.eventThirdPartyAgencyId,
                    EVI.assigneeUserId,
                    EVI.impact,
                    EVI.reliability,

					EAA.the_geom_native.STAsText() as wktGeometry ,

					EA.arcId as arcIdElem,
					EA.arcOrder,
                    nn.Road_name as roadName,
                    EA.lanesBitmask
                    FROM D_EVT_EVENT E
					join D_EVT_EVENTINSTANCE EVI on EVI.eventInstanceId = E.eventInstanceId
					LEFT JOIN D_EVT_ARCS EA ON EA.eventInstanceId = EVI.eventInstanceId
                    left outer join S_TOPONOM_AUX_ARC_NAMES nn On nn.id_arc = EA.arcId
					LEFT JOIN D_EVT_AREA EAA ON EAA.eventInstanceId = EVI.eventInstanceId
                    WHERE E.eventCode=@EVENTCODE
                    AND (EVI.archived=0 OR EVI.status='T')
					ORDER BY EA.arcOrder 
";
        return dbManager.ExecuteQuery(strQuery);
    }



    [WebMethod(Description = "EventManager - Get max code in S_EVTDD_CLASS_SEVERITY")]
    public int GetMaxCodeSeverity()
    {
        DbManager dbManager = new DbManager(m_strConnString);

        dbManager.CommandType = CommandType.Text;
        // The code column is cast to int before MAX, so numeric order applies: "9" and "10" give
        // 10, not 9.
        String strQuery = @"SELECT MAX(CAST(code AS Int)) AS code FROM S_EVTDD_CLASS_SEVERITY";
        DataTable dtEventInstance = dbManager.ExecuteQuery(strQuery);

        // An empty table or an all-NULL column returns 0. Nothing here catches query errors.
        if (dtEventInstance.Rows.Count > 0 && dtEventInstance.Rows[0][0] != DBNull.Value)
        {
            return (int)dtEventInstance.Rows[0][0];
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// The join takes the header's notValidEventInstanceId when it is set and otherwise its
    /// eventInstanceId. The WHERE clause then matches only if the requested id is that instance, so
    /// any other instance of the event yields an empty table.
    /// </summary>
    [WebMethod(Description = "EventManager - Get event instance info searching by eventInstanceId")]
    public DataTable GetEventInstanceInfo(string eventInstanceId)
    {
        DbManager dbManager = new DbManager(m_strConnString);

        dbManager.AddParameter("@EVENTINSTANCEID", eventInstanceId, SqlDbType.VarChar, 90);
        dbManager.CommandType = CommandType.Text;


        String strQuery = @"
                     SELECT
                        EVI.eventCode,  
                        (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId) as eventTypeId,
                        EVI.eventSubtypeId,
                        EVI.eventInstanceId,
                        EVI.validFrom,
                        EVI.validTo,
                        EVI.source,
                        EVI.valid,                                                
                        EVI.notes,
                        EVI.details,
                        EVI.published,
                        EVI.locationType,
                        EVI.arcId,
                        EVI.onBothDir,
                        EVI.streetName,
                        EVI.severity,
                        EVI.x,
                        EVI.y,
                        EVI.eventTitle,
                        EVI.eventThirdPartyAgencyId,
                        EVI.assigneeUserId,
                        EVI.reliability,
                        EVI.impact,
                        EV.readonly
                    FROM D_EVT_EVENT EV
                    JOIN D_EVT_EVENTINSTANCE EVI ON(EVI.eventInstanceId = (
                    CASE
                        WHEN NOT EV.notValidEventInstanceId IS NULL THEN EV.notValidEventInstanceId
                        ELSE EV.eventInstanceId
                    END))

                    WHERE EVI.eventInstanceId = @EVENTINSTANCEID ";
        return dbManager.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Returns the situation of the newest instance, by highest id, for the code. It returns -1
    /// when there is no row, the value is NULL or the read fails.
    /// </summary>
    public int GetSituation(string eventCode, bool isUntrusted)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
        dbManager.CommandType = CommandType.Text;
        String strQuery = @"select situationId 
                        from D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE
                        where eventInstanceId = (select Max(eventInstanceId) as eventInstanceId from D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE where eventCode = @EVENTCODE)";

        DataTable dtEventInstance = dbManager.ExecuteQuery(strQuery);


        int sitId = -1;

        if (dtEventInstance != null && dtEventInstance.Rows.Count > 0)
        {
            try
            {
                DataRow row = dtEventInstance.Rows[0];

                if (row["situationId"] != DBNull.Value)
                {
                    sitId = (int)row["situationId"];
                }
            }
            catch { }
        }

        return sitId;
    }

    /// <summary>
    /// Follows the header's eventInstanceId rather than the highest id. It returns -1 when nothing
    /// is found, the value is NULL or the cast fails.
    /// </summary>
    public int GetIdEvtModel(string eventCode, bool isUntrusted)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
        dbManager.CommandType = CommandType.Text;
        String strQuery = @"select id_evtModel 
                        from  D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE
                        where eventInstanceId = (select eventInstanceId from D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENT where eventCode = @EVENTCODE)";

        DataTable dtEventInstance = dbManager.ExecuteQuery(strQuery);


        int modelId = -1;

        if (dtEventInstance != null && dtEventInstance.Rows.Count > 0)
        {
            try
            {
                DataRow row = dtEventInstance.Rows[0];

                if (row["id_evtModel"] != DBNull.Value)
                {
                    modelId = (int)row["id_evtModel"];
                }
            }
            catch { }
        }

        return modelId;
    }

    /// <summary>
    /// Adds a new instance for an existing event, archives every earlier instance and applies
    /// attributes and attachments. It returns false if the instance insert or the later batch
    /// fails, or if a SqlException occurs.
    /// </summary>
    [WebMethod(Description = "EventManager - Create the event by Create button")]
    public Boolean Update(
        string eventCode, int situationId, System.Char status, Int32 archived, int creatorUserId, int valid, int validatorUserId, DateTime? validFrom, DateTime? validTo,
        int eventTypeId, int eventSubtypeId, DateTime? updateTime, DateTime? startTime, DateTime? stopTime, int visible, int simulated, int predicted, int priority, int severity, String supplierCode, String source, String streetName,
        int locationType, float x, float y, String srs, string notes, int arcId, int onBothDir, int published, string details, string attributes, string attachments, string AttachmentsTempDir, 
        string eventTitle, int eventThirdPartyAgencyId, int? eventAssigneeId, int? eventImpactId, bool isUntrusted)
    {
        bool rDBEvt = true;

        try
        {
            // This must run before the new instance exists; otherwise it would read back the
            // caller's own value. A found situation overrides the one passed in.
            int sitId = GetSituation(eventCode, isUntrusted);


            if (sitId != -1)
            {
                situationId = sitId;
            }

            // Passing an empty linked code sends CreateEventInstance down its plain repoint
            // branch. Passing empty attachments makes it skip files, so they are saved once,
            // below, after the older instances are archived.
            if (CreateEventInstance(eventCode, situationId, status, archived, creatorUserId, valid, validatorUserId, validFrom, validTo,
            eventTypeId, eventSubtypeId, updateTime, startTime, stopTime, visible, simulated, predicted, priority, severity, supplierCode, source, streetName,
            locationType, x, y, srs, notes, arcId, onBothDir, published, details, string.Empty, "", "", "", eventTitle, eventThirdPartyAgencyId, eventAssigneeId, eventImpactId, isUntrusted))
            {
                DbManager dbManager = new DbManager(m_strConnString);
                dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
                dbManager.AddParameter("@Attributes", attributes, SqlDbType.NVarChar, 4000);
                dbManager.CommandType = CommandType.Text;

                string strQuery = string.Empty;
                // Besides repointing the header, every other instance of the code gets archived =
                // 1. Only the newest instance stays active, and SaveAttachments, which filters on
                // Archived = 0, finds that one.
                strQuery = @"DECLARE @newinstance varchar(20);
                    SELECT @newinstance = (select MAX(eventInstanceId) from D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE where eventCode = @EVENTCODE);
                    update  D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENT
                    SET eventInstanceId = @newinstance,
                            notValidEventInstanceId = NULL
                    where   eventCode = @EVENTCODE;

                    update  D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE
                    set     archived = 1
                    where   eventCode = @EVENTCODE
                    AND
                    eventInstanceId <> @newinstance;

                    EXECUTE [dbo].[SP_SetEventAttributes] @Attributes, @newinstance, " + (isUntrusted ? "1" : "0") + @";
                    
                ";
                rDBEvt = dbManager.ExecuteNonQuery(strQuery);

                // Files attach to the instance left active by the batch above.
                if (rDBEvt && attachments != "")
                {
                    rDBEvt = SaveAttachments(eventCode, attachments, AttachmentsTempDir, isUntrusted);
                }
            }
            else
            {
                rDBEvt = false;
            }
        }
        catch (System.Data.SqlClient.SqlException e)
        {
            e.ToString();
            rDBEvt = false;
        }

        return rDBEvt;
    }

    /// <summary>
    /// Sets archived = 1 on the trusted header row for the code and leaves its instance rows
    /// unchanged. It returns the statement's result, or false on SqlException.
    /// </summary>
    [WebMethod(Description = "EventManager - Close an event")]
    public Boolean Terminate(String eventCode, System.Char status, Int32 archived)
    {
        try
        {
            DbManager dbManager = new DbManager(m_strConnString);
            dbManager.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
            dbManager.AddParameter("@STATUS", status, SqlDbType.VarChar, 1);
            dbManager.AddParameter("@ARCHIVED", archived, SqlDbType.VarChar, 10);
            dbManager.CommandType = CommandType.Text;

            string strQuery = string.Empty;
            strQuery = @"UPDATE  D_EVT_EVENT
			    SET     archived = 1
			    WHERE   eventCode = @EVENTCODE;";
            return dbManager.ExecuteNonQuery(strQuery);
        }
        catch (System.Data.SqlClient.SqlException e)
        {
            e.ToString();
            return false;
        }
    }
}
