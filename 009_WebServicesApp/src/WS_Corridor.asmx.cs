using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.SessionState;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Publishes every public [WebMethod] below as a SOAP operation; the namespace URI qualifies the
/// XML element names of requests and responses, so changing it breaks clients built against the
/// current contract.
/// </summary>
[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

public class WS_Corridor : System.Web.Services.WebService
{
	/// <summary>The columns of the corridors that their list filters and sorts on.</summary>
	private static readonly string[] CorridorColumns = { "C.CorridorID", "C.CorridorName", "CorridorID", "CorridorName" };

	/// <summary>
	/// ASMX creates a fresh instance for each request, so nothing set on an instance outlives one
	/// call; the only shared data are the static fields.
	/// </summary>
	public WS_Corridor()
	{
	}
	#region Get Objects Section

	/// <summary>
	/// Counts the UI_CorridorObjects rows that place the given device (type and id) on the given
	/// corridor; callers treat a result above 0 as "already placed". Duplicated placements are
	/// counted, so the result can exceed 1.
	/// </summary>
	[WebMethod(Description = "Corridor View - Object already exists")]
	public int GetObjectExistsForCorridor(int ObjectTypeID, int ObjectID, int CorridorID)
	{
        // Stays 0 unless ExecuteScalar writes a count back through the ref argument, so 0 is also
        // what the caller sees when no value comes back.
        int cont = 0;

        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        // input parameters
        dbMan.AddParameter("@ObjectTypeID", ObjectTypeID, SqlDbType.Int);
        dbMan.AddParameter("@ObjectID", ObjectID, SqlDbType.Int);
        dbMan.AddParameter("@CorridorID", CorridorID, SqlDbType.Int);


        string selQuery = @"
            SELECT
                COUNT(UICO.CorridorObjectID)

            FROM UI_CorridorObjects UICO

            WHERE UICO.ObjectID = @ObjectID AND UICO.ObjectTypeID = @ObjectTypeID AND UICO.CorridorID=@CorridorID
        ";

		// COUNT always yields one row, so a corridor without the object gives 0 rather than an
		// empty result.
		dbMan.ExecuteScalar(selQuery, ref cont);
		return cont;
	}

    /// <summary>
    /// Takes an object off the drawn map without deleting its placement: position becomes NULL so
    /// it counts as unplaced, and label and tooltip settings return to fixed starting values
    /// (offsets 0, label hidden, resize 100).
    /// </summary>
    [WebMethod(Description = "Reset position of object on map")]
    public bool RemoveObjFromMap(int ObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        // The value is matched against CorridorObjectID in the WHERE clause, so callers must pass
        // the placement id, not the device id, whatever the parameter is called.
        dbMan.AddParameter("@objectID", ObjectID, System.Data.SqlDbType.Int);

        // OffsetX/OffsetY go to NULL rather than 0 because 0,0 is a real position; UpdateFeature
        // writes them back when the object is placed again.
        string selQuery = @"
            UPDATE UI_CorridorObjects

            SET OffsetX = NULL,
                OffsetY = NULL,
                LabelOffsetX = 0,
                LabelOffsetY = 0,
                LabelVisibility = 0,
                LabelColor = N'#000000',
                TooltipOffsetX = 0,
                TooltipOffsetY = 0,
                TooltipResizePercentage = 100

            WHERE CorridorObjectID = @objectID;";

        // The bool comes straight from DbManager; an id that matches no row does not raise an
        // error here.
        return dbMan.ExecuteNonQueryWithPrepare(selQuery);
    }

	/// <summary>
	/// Gives the total behind GetCorridors' paging. It must apply the same sFilters through the
	/// same builder and column list, or the page count shown to the user will not match the rows
	/// returned.
	/// </summary>
	[WebMethod(Description = "Corridor View - Get active Corridors Count")]
    public int GetCorridorsCount(string sFilters)
    {
        int cont = 0;
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        string query = @"
            SELECT
                COUNT(C.CorridorID)

            FROM Corridors C

            WHERE C.Deleted = 0";

        // A null or empty sFilters adds nothing, so every non-deleted corridor is counted;
        // otherwise the text returned by WS_Gartatro.GetParameterizedSql, which receives dbMan,
        // the "@filter" name and CorridorColumns, is ANDed after the Deleted test.
        query += !String.IsNullOrEmpty(sFilters) ? " AND " + WS_Gartatro.GetParameterizedSql(dbMan, "@filter", sFilters, CorridorColumns) : "";

        dbMan.ExecuteScalar(query, ref cont);
        return cont;
	}

	/// <summary>
	/// Lists only the non-deleted sections of one corridor in no guaranteed order, since the query
	/// has no ORDER BY; DeleteSection sets the flag that hides a section from this list.
	/// </summary>
	[WebMethod(Description = "Corridor View - Get the list of the sections for the corridor (CorridorID)")]
    public DataTable GetSections(int CorridorID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@corridorID", CorridorID, System.Data.SqlDbType.Int);

        string strQuery = @"
            SELECT CorridorSectionID
              , ProgressID
              , Description
              , StartFrom
              , Length
              , Visible
              , Deleted
          FROM CorridorSections CS

          WHERE CS.Deleted = 0 AND CS.CorridorID = @corridorID";

        return dbMan.ExecuteQuery(strQuery);
    }

	/// <summary>
	/// Returns one page of non-deleted corridors (id and name) for a grid. Filter and sort text
	/// come from the client and are turned into SQL by WS_Gartatro.GetParameterizedSql with the
	/// same column list used by GetCorridorsCount.
	/// </summary>
	[WebMethod(Description = "Corridor View - Get the list of the configured Corridors")]
    public DataTable GetCorridors(int rowsPerPage, int pageNumber, string sSorters, string sFilters)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        string strQuery = @"
            SELECT 
				C.CorridorID
				, C.CorridorName

			FROM Corridors C
			
			WHERE C.Deleted = 0";

        // Same filter step as GetCorridorsCount; null or empty sFilters leaves just the Deleted =
        // 0 condition.
        strQuery += !String.IsNullOrEmpty(sFilters) ? " AND " + WS_Gartatro.GetParameterizedSql(dbMan, "@filter", sFilters, CorridorColumns) : "";
        // Only a null sSorters picks the default CorridorID ascending order; an empty string is
        // still handed to the builder. An ORDER BY is needed in every case because SQL Server
        // accepts OFFSET/FETCH only after one.
        strQuery += sSorters == null ? " ORDER BY C.CorridorID ASC " : string.Format(" ORDER BY {0} ", WS_Gartatro.GetParameterizedSql(dbMan, "@sorter", sSorters, CorridorColumns));
        // pageNumber is used as the number of rows to skip, not as a page index: pageNumber 20
        // with rowsPerPage 10 skips 20 rows and returns rows 21 to 30, so callers must pass the
        // row offset.
        strQuery += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", pageNumber, rowsPerPage);

        return dbMan.ExecuteQuery(strQuery);
    }

	/// <summary>
	/// Lists every object placed on the corridor with its own description and its type description;
	/// Description is looked up in the device table that matches the object's type.
	/// </summary>
	[WebMethod(Description = "Corridor View - Get the list of the objects for the specified Section (CorridorSectionID)")]
    public DataTable GetObjectsForSection(int CorridorSectionID, int CorridorID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorSectionID", CorridorSectionID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);


        // Type 3 reads Controllers, 12 DetectionUnits, 16 Cameras, 15 VariableMessageSigns, 23
        // EnvironmentSensors and 24 LprUnits. Any other type, such as path objects, falls through
        // the CASE and gets a NULL Description. GetAssociationGUID uses the same mapping.
        string strQuery = @"
            SELECT UICO.CorridorObjectID, UICO.ObjectTypeID
                  , OffsetX
                  , OffsetY
	              , CASE
				       WHEN UICO.ObjectTypeID = 3 THEN (SELECT C.Description FROM Controllers C WHERE C.ControllerID=UICO.ObjectID)
					   WHEN UICO.ObjectTypeID = 12 THEN (SELECT DU.Description FROM DetectionUnits DU WHERE DU.DetectionUnitID=UICO.ObjectID)
					   WHEN UICO.ObjectTypeID = 16 THEN (SELECT C.Description FROM Cameras C WHERE C.CameraID=UICO.ObjectID)
					   WHEN UICO.ObjectTypeID = 15 THEN (SELECT VMS.Description FROM VariableMessageSigns VMS WHERE VMS.VariableMessageSignID=UICO.ObjectID)
					   WHEN UICO.ObjectTypeID = 23 THEN (SELECT ES.Description FROM EnvironmentSensors ES WHERE ES.EnvironmentSensorID=UICO.ObjectID)
					   WHEN UICO.ObjectTypeID = 24 THEN (SELECT LPR.Description FROM LprUnits LPR WHERE LPR.LprUnitID=UICO.ObjectID)
		          END as Description
				  , OT.Description as TypeDescription

            FROM UI_CorridorObjects UICO

			INNER JOIN Corridors C ON C.CorridorID = UICO.CorridorID
			INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
			
            WHERE  C.CorridorID = @CorridorID
			
				--AND UICO.OffsetX BETWEEN (SELECT StartFrom FROM CorridorSections CS WHERE CS.CorridorSectionID=@CorridorSectionID) 
		            --AND (SELECT StartFrom+Length FROM CorridorSections CS WHERE CS.CorridorSectionID=@CorridorSectionID)
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

	#endregion

	#region Delete Section

	/// <summary>
	/// Soft delete: the corridor row stays and only Deleted becomes 1, which GetCorridors and
	/// GetCorridorsCount filter out. Its sections, objects and arc configurations are left as they
	/// are.
	/// </summary>
	[WebMethod(Description = "Corridor View - Delete the corridor identified by corridorID")]
    public bool DeleteCorridor(int corridorID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@corridorID", corridorID, System.Data.SqlDbType.Int);

        string strQuery = @"
            UPDATE Corridors

            SET Deleted = 1

            WHERE CorridorID = @corridorID;";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Soft delete of one section; GetSections stops returning it, but GetCorridorSection and
	/// GetSectionDetails still read it by id.
	/// </summary>
	[WebMethod(Description = "Corridor View - Delete the section identified by CorridorSectionID")]
    public bool DeleteSection(int CorridorSectionID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorSectionID", CorridorSectionID, System.Data.SqlDbType.Int);

        string strQuery = @"
            UPDATE CorridorSections

            SET Deleted = 1

            WHERE CorridorSectionID = @CorridorSectionID;";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Hard delete of one placement row. Its rows in CorridorObjectParameters are not touched;
	/// DeleteObjectParameters removes those separately for the same id.
	/// </summary>
	[WebMethod(Description = "Corridor View - Delete the object identified by CorridorObjectID")]
    public bool DeleteObject(int CorridorObjectID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        string strQuery = @"
            DELETE UI_CorridorObjects

            WHERE CorridorObjectID = @CorridorObjectID;";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Removes every named parameter of one placed object in one statement; an object with none
	/// affects zero rows.
	/// </summary>
	[WebMethod(Description = "Corridor View - Delete the object's parameters identified by CorridorObjectID")]
    public bool DeleteObjectParameters(int CorridorObjectID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        string strQuery = @"
            DELETE CorridorObjectParameters

            WHERE CorridorObjectID = @CorridorObjectID;";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	#endregion

	#region GetDetails Section

	/// <summary>
	/// Reads one corridor, including its background image reference and length, its type and
	/// PathScale. It does not test Deleted, so a soft-deleted corridor is still returned by id.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the details of the corridor identified by corridorID")]
    public DataTable GetCorridorDetails(int corridorID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@corridorID", corridorID);

        string strQuery = @"
	        SELECT 
                C.CorridorID
                , C.CorridorName
                , C.Background
                , C.BackgroundLength
				, C.CorridorTypeID
                , C.PathScale

	        FROM Corridors C
			
	        WHERE C.CorridorID = @corridorID";

        return dbMan.ExecuteQuery(strQuery);
    }

	/// <summary>
	/// Returns only the position fields of one section (start and length), whether or not the
	/// section is soft-deleted.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the details of the selected section")]
    public DataTable GetCorridorSection(int CorridorSectionID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorSectionID", CorridorSectionID);

        string strQuery = @"

            SELECT CS.CorridorSectionID
                  , CS.StartFrom
                  , CS.Length
            FROM CorridorSections CS
			
	        WHERE CS.CorridorSectionID = @CorridorSectionID";

        return dbMan.ExecuteQuery(strQuery);
    }

	/// <summary>
	/// Full row of one section including the Visible and Deleted flags, read without a Deleted
	/// filter so the caller can see the flag itself.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the details of the Section specified by CorridorSectionID")]
    public DataTable GetSectionDetails(int CorridorSectionID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorSectionID", CorridorSectionID);

        string strQuery = @"
	        SELECT 
                CS.CorridorSectionID
                , CS.ProgressID 
                , CS.Description
                , CS.StartFrom
                , CS.Length
                , CS.Visible
                , CS.Deleted

	        FROM CorridorSections CS
			
	        WHERE CS.CorridorSectionID = @CorridorSectionID";

        return dbMan.ExecuteQuery(strQuery);
    }

	/// <summary>
	/// Converts a vendor arc code to the internal ID_ARC from S_ARC in GartatroDb. More than one
	/// row comes back when several arcs share the vendor code.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the ArcID to passa as a parameter for the event configurator")]
    public DataTable GetArcIDForEventConfigurator(string ArcID)
    {
        // Uses the GartatroDb connection string held in m_strConnString instead of DbManager's
        // default connection, because S_ARC is read from that database.
        DbManager dbMan = new DbManager(m_strConnString);
        dbMan.CommandType = CommandType.Text;

        // input parameters
        dbMan.AddParameter("@ArcID", ArcID, SqlDbType.NVarChar, ArcID.Length);

        string strQuery = @"
            SELECT ID_ARC FROM S_ARC WHERE id_arc_vendor = @ArcID
		";

        return dbMan.ExecuteQueryWithPrepare(strQuery);

    }

    /// <summary>
    /// Lists the ID_ARC values that make up one path from D_PATH_ARC in GartatroDb, in no set order
    /// because the query has no ORDER BY.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the ArcID to passa as a parameter for the event configurator")]
    public DataTable GetPathValues(int PathID)
    {
        DbManager dbMan = new DbManager(m_strConnString);
        dbMan.CommandType = CommandType.Text;

        // input parameters
        dbMan.AddParameter("@PathID", PathID, SqlDbType.Int);

        string strQuery = @"
            SELECT ID_ARC FROM D_PATH_ARC WHERE ID_PATH = @PathID
		";

        return dbMan.ExecuteQueryWithPrepare(strQuery);

    }

    /// <summary>
    /// Same vendor-code lookup as GetArcIDForEventConfigurator but returns the arc's GUID column; a
    /// null ArcID throws at ArcID.Length before any query runs.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the arc's GUID for the association")]
    public DataTable GetArcGUIDForAssociation(string ArcID)
    {
        DbManager dbMan = new DbManager(m_strConnString);
        dbMan.CommandType = CommandType.Text;

        // input parameters
        dbMan.AddParameter("@ArcID", ArcID, SqlDbType.NVarChar, ArcID.Length);

        string strQuery = @"
            SELECT GUID FROM S_ARC WHERE id_arc_vendor = @ArcID
		";

        return dbMan.ExecuteQueryWithPrepare(strQuery);

    }

	#endregion

	#region Add Section

	/// <summary>
	/// Places a device on a corridor and returns a one-row table whose "id" column is the new
	/// CorridorObjectID. No position is written, so the object stays unplaced until UpdateFeature
	/// sets its offsets.
	/// </summary>
	[WebMethod(Description = "Corridor View - Create a new Object")]
    public DataTable CreateNewObject(int ObjectID, int objecttypeid, bool visible, bool active, int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;

        dbMan.AddParameter("@ObjectID", ObjectID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@objecttypeid", objecttypeid, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@visible", visible, System.Data.SqlDbType.Bit);
        dbMan.AddParameter("@active", active, System.Data.SqlDbType.Bit);
        dbMan.AddParameter("@CorridorID", CorridorID, SqlDbType.Int);

        // SCOPE_IDENTITY in the same batch returns the identity created by this INSERT only, not
        // one created by triggers or other sessions; SQL Server types it as numeric, so callers
        // get a decimal, not an int.
        string insQuery = @"
            INSERT INTO UI_CorridorObjects
                   (ObjectID
                   , ObjectTypeID
                   , Visible
                   , Active
                   , CorridorID)
             VALUES
                   ( @ObjectID
                   , @objecttypeid
                   , @visible
                   , @active
                   , @CorridorID)
            SELECT SCOPE_IDENTITY() as id
            ";

        return dbMan.ExecuteQuery(insQuery);
    }

	/// <summary>
	/// Adds one named value to a placed object; the SQL is identical to CreateParameterForObject.
	/// Nothing checks for an existing row with the same name, and the detail queries read each name
	/// through a scalar subquery that raises an error when two rows match.
	/// </summary>
	[WebMethod(Description = "Corridor View - Create a new Object Parameter")]
    public bool CreateNewObjectParameter(int CorridorObjectID, string ParameterName, string ParameterValue)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;


        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);
        // The size is forced to at least 1 so an empty name or value still gets a non-zero size,
        // which SqlClient requires for variable-length parameters of a prepared command. A null
        // string throws here at .Length.
        dbMan.AddParameter("@ParameterName", ParameterName, System.Data.SqlDbType.NVarChar, ParameterName.Length == 0 ? 1 : ParameterName.Length);
        dbMan.AddParameter("@ParameterValue", ParameterValue, System.Data.SqlDbType.NVarChar, ParameterValue.Length == 0 ? 1 : ParameterValue.Length);

        string insQuery = @"
            INSERT INTO CorridorObjectParameters
                   (CorridorObjectID
                   , ParameterName
                   , ParameterValue)
             VALUES
                   ( @CorridorObjectID
                   , @ParameterName
                   , @ParameterValue)";

        return dbMan.ExecuteNonQueryWithPrepare(insQuery);
    }

	/// <summary>
	/// Inserts one arc row of a corridor's path configuration. Every string argument must be
	/// non-null because its length is read for the parameter size.
	/// </summary>
	[WebMethod(Description = "Corridor View - Create a new Corridor Config record")]
    public bool createCorridorConfiguration(int CorridorID, string vendor_id, int progress, string description, int length, int lanes, int opposite_lanes, bool oneway)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@vendor_id", vendor_id, System.Data.SqlDbType.NVarChar, vendor_id.Length);
        dbMan.AddParameter("@progress", progress, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@description", description, System.Data.SqlDbType.NVarChar, description.Length);
        dbMan.AddParameter("@length", length, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@lanes", lanes, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@opposite_lanes", opposite_lanes, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@oneway", oneway, System.Data.SqlDbType.Bit);

        // Argument names differ from column names: vendor_id goes to ArcID, progress to
        // ProgressID, description to StreetName, lanes to PositiveLanes and opposite_lanes to
        // NegativeLanes. GetArcsConfigurationForCorridor aliases them back to the argument names.
        string insQuery = @"
            INSERT INTO UI_CorridorConfigurations
                   (ArcID
                   , ProgressID
                   , StreetName
                   , Length
                   , PositiveLanes
                   , NegativeLanes
                   , OneWay
                   , CorridorID)
             VALUES
                   ( @vendor_id
                   , @progress
                   , @description
                   , @length
                   , @lanes
                   , @opposite_lanes
                   , @oneway
                   , @CorridorID)";

        return dbMan.ExecuteNonQueryWithPrepare(insQuery);
    }

    /// <summary>
    /// Reads a corridor's arc configuration in ProgressID order, so rows come back in path
    /// sequence, with DestinationNode as set by UpdateArcConfig.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details of the Arcs for the specified Corridor")]
    public DataTable GetArcsConfigurationForCorridor(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        // The aliases reproduce the argument names of createCorridorConfiguration, so a client can
        // send back a row it read to recreate the same arc.
        string strQuery = @"
	        SELECT UICC.ConfigurationID as ConfigurationID
                , UICC.ArcID as vendor_id
                , UICC.ProgressID as progressID
                , UICC.StreetName as description
                , UICC.Length as length
                , UICC.PositiveLanes as lanes
                , UICC.NegativeLanes as opposite_lanes
                , UICC.OneWay as oneway
                , UICC.DestinationNode as DestinationNode

            FROM UI_CorridorConfigurations UICC

            WHERE UICC.CorridorID = @CorridorID

            ORDER BY ProgressID ASC";

        return dbMan.ExecuteQuery(strQuery);
    }

	#endregion

	#region Update/Edit Section
	/// <summary>
	/// Hard-deletes every arc configuration of the corridor. Clients rebuild the list through
	/// createCorridorConfiguration, so calling this first and then inserting avoids duplicated
	/// arcs.
	/// </summary>
	[WebMethod(Description = "Corridor View - Delete the arcs configuration for the selected Corridor")]
    public bool DeleteArcsConfiguration(int CorridorID) 
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        string strQuery = @"
            DELETE UI_CorridorConfigurations

            WHERE CorridorID = @CorridorID;";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Sets or clears the destination node of one arc configuration; a null or empty
	/// DestinationNode stores SQL NULL rather than an empty string.
	/// </summary>
	[WebMethod(Description = "Corridor View - Update the destination node of the selected arc")]
    public bool UpdateArcConfig(int ConfigurationID, string DestinationNode)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;


        // input parameters
        dbMan.AddParameter("@ConfigurationID", ConfigurationID, SqlDbType.Int);
        // The parameter is registered only when it will appear in the SQL, so an empty string is
        // never bound with size 0.
        if (!String.IsNullOrEmpty(DestinationNode))
            dbMan.AddParameter("@DestinationNode", DestinationNode, SqlDbType.NVarChar, DestinationNode.Length);

        // The SET value is chosen in text: the NULL literal for an empty node, otherwise the
        // @DestinationNode placeholder registered above.
        string strQuery = @"
            UPDATE 
                UI_CorridorConfigurations 
            SET 
                DestinationNode = " + (String.IsNullOrEmpty(DestinationNode) ? "NULL " : "@DestinationNode") + @" WHERE
			    ConfigurationID = @ConfigurationID
			    ";
        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Clears the positions of every object on the corridor in one statement, for use when the
    /// corridor type changes. Unlike RemoveObjFromMap it leaves label and tooltip settings
    /// untouched.
    /// </summary>
    [WebMethod(Description = "Corridor View - Reset objects position when changing corridor type")]
    public bool ResetObjectsPosition(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;


        // input parameters
        dbMan.AddParameter("@CorridorID", CorridorID, SqlDbType.Int);

        string strQuery = @"
            UPDATE 
                UI_CorridorObjects
            SET 
                OffsetX = NULL
                , OffsetY = NULL
			WHERE
			    CorridorID = @CorridorID
			    ";
        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Hands a path edit to SP_UpdatePath and reports whether it succeeded. The parameters are
    /// added without SQL types, so DbManager decides how to bind them.
    /// </summary>
    [WebMethod(Description = "Corridor View - Update the length of the selected Corridor")]
    public bool UpdatePath(int CorridorObjectID, string changedData, string lastCoordinate, int IsAuxiliary, string IsEntryOrTurn, int MaxArcPositionAuxiliary)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorObjectID", CorridorObjectID);
        dbManager.AddParameter("@ChangedData", changedData);
        dbManager.AddParameter("@LastCoordinate", lastCoordinate);
        dbManager.AddParameter("@IsAuxiliary", IsAuxiliary);
        dbManager.AddParameter("@IsEntryOrTurn", IsEntryOrTurn);
        dbManager.AddParameter("@MaxArcPositionAuxiliary", MaxArcPositionAuxiliary);

        // Only the procedure name is passed and CommandType is never set to Text here, so the call
        // relies on DbManager's default command type for stored procedures.
        DataTable result = dbManager.ExecuteQuery("SP_UpdatePath");
        int retValue = 0;
        // The procedure is expected to return a "Result" column in its first row. A null table or
        // no rows leaves retValue at 0 and the method returns false.
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                // Any parse failure is swallowed and counts as failure: "1" gives true, while "0",
                // "-3", an empty string, DBNull (which prints as empty) or a missing column all
                // give false. The same pattern recurs in the other stored-procedure wrappers.
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Writes the corridor's BackgroundLength only, the same column EditCorridor also sets; the
    /// parameter named Length feeds BackgroundLength.
    /// </summary>
    [WebMethod(Description = "Corridor View - Update the length of the selected Corridor")]
    public bool updateCorridorLength(int CorridorID, int Length)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;


        // input parameters
        dbMan.AddParameter("@CorridorID", CorridorID, SqlDbType.Int);
        dbMan.AddParameter("@Length", Length, SqlDbType.Int);

        string strQuery = @"
            UPDATE 
                Corridors 
            SET 
                BackgroundLength = @Length
			WHERE
			    CorridorID = @CorridorID
			    ";
        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }


    /// <summary>
    /// Creates a corridor that starts visible and not deleted and returns a one-row table whose
    /// "id" column is the new CorridorID, taken from SCOPE_IDENTITY, which comes back as numeric.
    /// </summary>
    [WebMethod(Description = "Corridor View - Create a new Corridor")]
    public DataTable CreateCorridor(string corridorName, string background, int backgroundLength, int CorridorTypeID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;

        // corridorName and background must both be non-null; their lengths give the parameter
        // sizes and a null throws before any SQL runs.
        dbMan.AddParameter("@corridorName", corridorName, System.Data.SqlDbType.NVarChar, corridorName.Length);
        dbMan.AddParameter("@background", background, System.Data.SqlDbType.NVarChar, background.Length);
        dbMan.AddParameter("@backgroundLength", backgroundLength, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorTypeID", CorridorTypeID, System.Data.SqlDbType.Int);

        string strQuery = @"
			INSERT INTO Corridors
                (CorridorName
                ,Background
                ,BackgroundLength
                ,Visible
                ,Deleted
                ,CorridorTypeID)
			VALUES
			    (@corridorName
			    , @background
			    , @backgroundLength
			    , 1
			    , 0
			    , @CorridorTypeID)
        SELECT SCOPE_IDENTITY() as id

        ";

        return dbMan.ExecuteQuery(strQuery);
    }

	/// <summary>
	/// Adds a section to a corridor and returns its new CorridorSectionID in the "id" column. New
	/// sections always get ProgressID 1 and start visible and not deleted.
	/// </summary>
	[WebMethod(Description = "Corridor View - Create a new Section for the specified Corridor (CorridorID)")]
    public DataTable CreateSection(int CorridorID, string Description, int StartFrom, int Length)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@Description", Description, System.Data.SqlDbType.NVarChar, Description.Length);
        dbMan.AddParameter("@StartFrom", StartFrom, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@Length", Length, System.Data.SqlDbType.Int);

        string insQuery = @"
            INSERT INTO CorridorSections
                       (Description
                       , StartFrom
                       , ProgressID
                       , Length
                       , Visible
                       , Deleted
                       , CorridorID)
                 VALUES
                       (@Description
                       , @StartFrom
                       , 1
                       , @Length
                       , 1
                       , 0
                       , @CorridorID)
            SELECT SCOPE_IDENTITY() as id
            ";


        return dbMan.ExecuteQuery(insQuery);
    }

	/// <summary>
	/// Updates a section only when it belongs to the given corridor: the extra CorridorID test
	/// makes a section id from another corridor match no rows.
	/// </summary>
	[WebMethod(Description = "Corridor View - Update Section data for the specified Corridor (CorridorID)")]
    public bool UpdateSection(int CorridorSectionID, int CorridorID, string Description, int StartFrom, int Length)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;

        //Input parameters
        dbMan.AddParameter("@CorridorSectionID", CorridorSectionID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@Description", Description, System.Data.SqlDbType.NVarChar, Description.Length);
        dbMan.AddParameter("@StartFrom", StartFrom, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@Length", Length, System.Data.SqlDbType.Int);

        string strQuery = @"
            UPDATE CorridorSections 

            SET Description = @Description, StartFrom = @StartFrom, Length = @Length
                   
            WHERE CorridorSectionID = @CorridorSectionID AND CorridorID = @CorridorID
                ";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Replaces a corridor's name, background, length and type in one statement; Visible, Deleted
	/// and PathScale are not changed here.
	/// </summary>
	[WebMethod(Description = "Corridor View - Edit of a Corridor identified by corridorID")]
    public bool EditCorridor(int corridorID, string corridorName, string background, int backgroundLength, int CorridorTypeID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;

        // input parameters
        dbMan.AddParameter("@corridorID", corridorID, SqlDbType.Int);
        dbMan.AddParameter("@corridorName", corridorName, SqlDbType.NVarChar, corridorName.Length);
        dbMan.AddParameter("@background", background, SqlDbType.NVarChar, background.Length);
        dbMan.AddParameter("@backgroundLength", backgroundLength, SqlDbType.Int);
        dbMan.AddParameter("@CorridorTypeID", CorridorTypeID, SqlDbType.Int);

        string strQuery = @"
            UPDATE 
                Corridors 
            SET 
                CorridorName = @corridorName
                , Background = @background
                , BackgroundLength = @backgroundLength
                , CorridorTypeID = @CorridorTypeID
			WHERE
			    CorridorID = @corridorID
			    ";
        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Same field update as UpdateSection, but it matches the section by id alone, without checking
	/// which corridor owns it.
	/// </summary>
	[WebMethod(Description = "Corridor View - Edit the Section for the specified Corridor (CorridorID)")]
    public bool EditSection(int CorridorSectionID, string Description, int StartFrom, int Length)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = System.Data.CommandType.Text;

        dbMan.AddParameter("@CorridorSectionID", CorridorSectionID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@Description", Description, System.Data.SqlDbType.NVarChar, Description.Length);
        dbMan.AddParameter("@StartFrom", StartFrom, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@Length", Length, System.Data.SqlDbType.Int);

        string updQuery = @"
            UPDATE 
                CorridorSections
            SET 
                Description = @Description
                , StartFrom = @StartFrom
                , Length = @Length

			WHERE
			    CorridorSectionID = @CorridorSectionID";

        return dbMan.ExecuteNonQueryWithPrepare(updQuery);
    }

	#endregion

	#region Get Details

	/// <summary>
	/// Returns one controller placement with its ControllerPlan and OperativeMode flags. A name
	/// with no stored row reads as 'False', so callers always get a value.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the details of the selected Controller object specified by CorridorObjectID")]
    public DataTable GetControllerObjectDetails(int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID);

        // Each CASE runs the same scalar subquery up to three times; there must be at most one
        // parameter row per name, otherwise SQL Server raises a "subquery returned more than 1
        // value" error.
        string strQuery = @"
                SELECT UICO.CorridorObjectID
                      , UICO.ObjectTypeID
                      , UICO.Visible
                      , UICO.Active
	                  , OT.Description  as TypeDescription
	                  , CASE 
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='ControllerPlan' AND COP.CorridorObjectID=@CorridorObjectID) IS NULL THEN N'False'
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='ControllerPlan' AND COP.CorridorObjectID=@CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='ControllerPlan' AND COP.CorridorObjectID=@CorridorObjectID)
		                END as ControllerPlan
	                  , CASE 
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='OperativeMode' AND COP.CorridorObjectID=@CorridorObjectID) IS NULL THEN N'False'
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='OperativeMode' AND COP.CorridorObjectID=@CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='OperativeMode' AND COP.CorridorObjectID=@CorridorObjectID)
		                END as OperativeMode
                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorObjectID = @CorridorObjectID
            ";
        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Same shape as GetControllerObjectDetails for cameras, with the single Snapshot flag
    /// defaulting to 'False' when not stored.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details of the selected Camera object specified by CorridorObjectID")]
    public DataTable GetCameraObjectDetails(int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID);

        string strQuery = @"
                SELECT UICO.CorridorObjectID
                      , UICO.ObjectTypeID
                      , UICO.Visible
                      , UICO.Active
	                  , OT.Description  as TypeDescription
	                  , CASE 
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='Snapshot' AND COP.CorridorObjectID=@CorridorObjectID) IS NULL THEN N'False'
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='Snapshot' AND COP.CorridorObjectID=@CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='Snapshot' AND COP.CorridorObjectID=@CorridorObjectID)
		                END as Snapshot

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorObjectID = @CorridorObjectID
            ";
        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Same shape for message signs, with the MessageSign flag defaulting to 'False'.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details of the selected vms object specified by CorridorObjectID")]
    public DataTable GetVMSObjectDetails(int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID);

        string strQuery = @"
                SELECT UICO.CorridorObjectID
                      , UICO.ObjectTypeID
                      , UICO.Visible
                      , UICO.Active
	                  , OT.Description  as TypeDescription
	                  , CASE 
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='MessageSign' AND COP.CorridorObjectID=@CorridorObjectID) IS NULL THEN N'False'
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='MessageSign' AND COP.CorridorObjectID=@CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='MessageSign' AND COP.CorridorObjectID=@CorridorObjectID)
		                END as MessageSign

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorObjectID = @CorridorObjectID
            ";
        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Returns one row per defined environment measurement for the placed sensor, with that
    /// measurement's stored value or 'False'.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details of the selected environment sensor object specified by CorridorObjectID")]
    public DataTable GetEnvSensorObjectDetails(int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID);

        // The CROSS JOIN repeats the object row for each EnvironmentMeasurements row: with three
        // measurements defined, a sensor gives three rows, each keyed by EM.Name. Parameters are
        // stored under the measurement name, so renaming a measurement detaches its stored flags.
        string strQuery = @"
                SELECT UICO.CorridorObjectID
                      , UICO.ObjectTypeID
                      , UICO.Visible
                      , UICO.Active
	                  , OT.Description  as TypeDescription
					  , EM.Name as ParameterName
	                  , CASE 
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName=EM.Name AND COP.CorridorObjectID=@CorridorObjectID) IS NULL THEN N'False'
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName=EM.Name AND COP.CorridorObjectID=@CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName=EM.Name AND COP.CorridorObjectID=@CorridorObjectID)
		                END as ParameterValue
	                  

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
				  CROSS JOIN EnvironmentMeasurements EM

                  WHERE UICO.CorridorObjectID = @CorridorObjectID
            ";
        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Gives the same ParameterName/ParameterValue columns as GetEnvSensorObjectDetails with every
    /// value 'False', for a sensor that has no CorridorObjectID yet.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the default configuration of a Sensor")]
    public DataTable GetDefaultSensorValues()
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;
        
        string strQuery = @"
                SELECT 
					  EM.Name as ParameterName
	                  , N'False' as ParameterValue

                  FROM EnvironmentMeasurements EM
            ";
        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Lists the detectors of one detection unit by description and id. The inner join drops
    /// detectors whose unit row is missing, and a detector with a NULL description comes back with
    /// a NULL ParameterName.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the detectors for the specified detection Unit")]
    public DataTable GetDetectorsForUnit(int ObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@ObjectID", ObjectID);

        string strQuery = @"
                SELECT D.Description as ParameterName
                     , D.DetectorID as ID

                  FROM Detectors D

				  INNER JOIN DetectionUnits DU ON DU.DetectionUnitID = D.DetectionUnitID

                  WHERE D.DetectionUnitID = @ObjectID
            ";
        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Lists every object placed on the corridor with its flags and type description, in no set
    /// order.
    /// </summary>
    [WebMethod(Description = "CorridorView - Retrieve the list of the configured objects for the selected Corridor specified by CorridorID")]
    public DataTable GetConfiguredObjectsForCorridor(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        // The INNER JOIN on ObjectTypes needs a non-null ObjectTypeID, so a corridor with no
        // objects returns no rows at all instead of one row of NULLs from the LEFT JOIN.
        string strQuery = @"
            SELECT UICO.CorridorObjectID
                  , UICO.ObjectTypeID
                  , UICO.Visible
                  , UICO.Active
	              , OT.Description as TypeDescription
              FROM Corridors C

              LEFT JOIN UI_CorridorObjects UICO ON UICO.CorridorID = C.CorridorID
              INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

              WHERE C.CorridorID = @CorridorID
        ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Reads one stored parameter value; unlike the detail queries there is no 'False' default, so
    /// a missing parameter gives an empty table.
    /// </summary>
    [WebMethod(Description = "CorridorView - Retrieve the the value for the specified ParameterName for the object specified by CorridorObjectID")]
    public DataTable GetParameterValueForObject(int CorridorObjectID, string ParameterName)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID);
        dbMan.AddParameter("@ParameterName", ParameterName, SqlDbType.NVarChar, ParameterName.Length);

        string strQuery = @"
            SELECT COP.ParameterValue as ParameterValue

            FROM CorridorObjectParameters COP

            WHERE COP.ParameterName = @ParameterName AND COP.CorridorObjectID = @CorridorObjectID
        ";

        return dbMan.ExecuteQuery(strQuery);
    }

	#endregion

	#region Create-Update/Edit Section

	/// <summary>
	/// Inserts one named value for a placed object, with the same minimum-size rule as
	/// CreateNewObjectParameter. Calling it twice with one name leaves two rows, which breaks the
	/// scalar subqueries that read that name.
	/// </summary>
	[WebMethod(Description = "Corridor View - Create a new Parameter for the Specified Object")]
    public bool CreateParameterForObject(int CorridorObjectID, string ParameterName, string ParameterValue)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        // input parameters
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, SqlDbType.Int);
        dbMan.AddParameter("@ParameterName", ParameterName, SqlDbType.NVarChar, ParameterName.Length == 0 ? 1 : ParameterName.Length);
        dbMan.AddParameter("@ParameterValue", ParameterValue, SqlDbType.NVarChar, ParameterValue.Length == 0 ? 1 : ParameterValue.Length);

        string strQuery = @"
			INSERT INTO CorridorObjectParameters
                (CorridorObjectID
                , ParameterName
                , ParameterValue)
			VALUES
			    (@CorridorObjectID
			    , @ParameterName
			    , @ParameterValue)";
        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Changes the value of an existing parameter only; when no row has that name nothing is
	/// inserted, so a first value must go through CreateParameterForObject.
	/// </summary>
	[WebMethod(Description = "Corridor View - Update an existing Parameter for the Specified Object")]
    public bool UpdateParameterForObject(int CorridorObjectID, string ParameterName, string ParameterValue)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        // input parameters
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, SqlDbType.Int);
        dbMan.AddParameter("@ParameterName", ParameterName, SqlDbType.NVarChar, ParameterName.Length == 0 ? 1 : ParameterName.Length);
        dbMan.AddParameter("@ParameterValue", ParameterValue, SqlDbType.NVarChar, ParameterValue.Length == 0 ? 1 : ParameterValue.Length);

        string strQuery = @"
			UPDATE CorridorObjectParameters 

            SET ParameterValue = @ParameterValue

            WHERE CorridorObjectID = @CorridorObjectID AND ParameterName = @ParameterName
        
        ";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	/// <summary>
	/// Sets only the Visible and Active flags of a placement; position and label settings stay as
	/// they are.
	/// </summary>
	[WebMethod(Description = "Corridor View - Update Visible and Active parameters for the Specified Object")]
    public bool UpdateObject(int CorridorObjectID, bool Visible, bool Active)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        // input parameters
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, SqlDbType.Int);
        dbMan.AddParameter("@Visible", Visible, SqlDbType.Bit);
        dbMan.AddParameter("@Active", Active, SqlDbType.Bit);

        string strQuery = @"
			UPDATE UI_CorridorObjects 

            SET Visible = @Visible, Active = @Active

            WHERE CorridorObjectID = @CorridorObjectID
        
        ";

        return dbMan.ExecuteNonQueryWithPrepare(strQuery);
    }

	#endregion

	#region Objects QUERY

	/// <summary>
	/// Common SELECT list of the object list queries below. It ends without a trailing comma, so
	/// every fragment appended after it has to begin with one, as the description column and the
	/// parameter helpers do.
	/// </summary>
	private string GetSelectionPartQueryObjects()
    {
        return @"
            SELECT UICO.CorridorObjectID
                , UICO.ObjectTypeID
                , UICO.Visible
                , UICO.Active
                , UICO.ObjectID
	            , OT.Description as ObjectTypeDescription
                , UICO.OffsetX
                , UICO.OffsetY
                ,UICO.ProgressID
        ";
    }

    /// <summary>
    /// Builds one extra output column named paramName holding the object's stored value for that
    /// name, or 'False' when none is stored. The name is written into the SQL both as a string
    /// literal and as the column alias, so it must be a plain identifier. For example, "Snapshot"
    /// adds a column called Snapshot.
    /// </summary>
    private string GetParameterPartQueryObjects(string paramName)
    {
        return @", CASE WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='" + paramName + @"' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NULL THEN N'False' WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='" + paramName + @"' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='" + paramName + @"' AND COP.CorridorObjectID=UICO.CorridorObjectID) END as " + paramName;
    }

    /// <summary>
    /// Same as GetParameterPartQueryObjects except that a missing parameter gives SQL NULL instead
    /// of 'False', so callers can tell "not set" from a stored value.
    /// </summary>
    private string GetParameterAuxQueryObjects(string paramName)
    {
        return @", CASE WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='" + paramName + @"' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NULL THEN NULL WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='" + paramName + @"' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='" + paramName + @"' AND COP.CorridorObjectID=UICO.CorridorObjectID) END as " + paramName;
    }

    /// <summary>
    /// Adds the CustomVisibility column (default 'False') and the CustomValue column (default empty
    /// string) that every object list shows.
    /// </summary>
    private string GetCustomsParametersPartQueryObjects()
    {
        return @"
	        , CASE 
		        WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='CustomVisibility' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NULL THEN N'False'
		        WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='CustomVisibility' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='CustomVisibility' AND COP.CorridorObjectID=UICO.CorridorObjectID)
		    END as CustomVisibility
	        , CASE 
		        WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='CustomValue' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NULL THEN N''
		        WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='CustomValue' AND COP.CorridorObjectID=UICO.CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName='CustomValue' AND COP.CorridorObjectID=UICO.CorridorObjectID)
		    END as CustomValue
        ";
    }

	#endregion
	#region Retrieve Objects

	/// <summary>
	/// Lists controller placements (type 3) of a corridor with their ControllerPlan, OperativeMode
	/// and custom columns. The fragments are joined in a fixed order: common columns, description,
	/// per-name flags, custom columns, then FROM.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the list of the Controller object for the specified Corridor")]
    public DataTable GetControllerObjects(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        // CONCAT treats NULL as an empty string, so when the type or intersection part is missing
        // the description still shows the controller's own description after a space. The inner
        // part matches controllers on ExternalCode against ObjectID, while the outer part matches
        // on ControllerID.
        string strQuery = GetSelectionPartQueryObjects() + @"
                      , (SELECT concat((SELECT concat (C.controllerID,' ', '(',ct.Name,')',' ', i.Description) FROM ControllerTypes ct JOIN
Controllers c ON c.ControllerTypeID=ct.ControllerTypeID JOIN 
Intersections i ON i.ControllerID = c.ControllerID where c.ExternalCode = UICO.ObjectID),' ',C.Description) FROM Controllers C WHERE C.ControllerID = UICO.ObjectID) as description
                    " + GetParameterPartQueryObjects("ControllerPlan") + GetParameterPartQueryObjects("OperativeMode") + GetCustomsParametersPartQueryObjects() + @"

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorID = @CorridorID  AND UICO.ObjectTypeID = 3
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

	/// <summary>
	/// Lists camera placements (type 16) with a description of the form "code (type) description"
	/// and the Snapshot flag.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the list of the Camera object for the specified Corridor")]
    public DataTable GetCameraObjects(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        // The two subqueries read the same camera row: the inner one supplies "code (type) ", the
        // outer one appends the camera description; a camera without a type row still shows its
        // description.
        string strQuery = GetSelectionPartQueryObjects() + @"
                      , (SELECT concat((SELECT concat (C.ExternalCode,' ', '(',ct.Name,')',' ') FROM CameraTypes ct JOIN
Cameras c ON c.CameraTypeID=ct.CameraTypeID where c.CameraID = UICO.ObjectID),' ',C.Description) FROM Cameras C WHERE C.CameraID = UICO.ObjectID) as description
                    " + GetParameterPartQueryObjects("Snapshot") + GetCustomsParametersPartQueryObjects() + @"

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorID = @CorridorID  AND UICO.ObjectTypeID = 16
            ";
        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Lists LPR placements (type 24) with "code (type) description" and only the custom columns,
    /// since LPR objects have no type-specific flag here.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of the LPR object for the specified Corridor")]
    public DataTable GetLPRObjects(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        string strQuery = GetSelectionPartQueryObjects() + @"
                      , (SELECT concat((SELECT concat (C.ExternalCode,' ', '(',ct.Name,')',' ') FROM LprUnitTypes ct JOIN
LprUnits c ON c.LprUnitTypeID=ct.LprUnitTypeID where c.LprUnitID = UICO.ObjectID),' ',C.Description) FROM LprUnits C WHERE C.LprUnitID = UICO.ObjectID) as description
                    " + GetCustomsParametersPartQueryObjects() + @"

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorID = @CorridorID  AND UICO.ObjectTypeID = 24
            ";
        return dbMan.ExecuteQuery(strQuery);
    }


    /// <summary>
    /// Lists detection unit placements (type 12); the description is the unit's own text, with no
    /// code or type prefix.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of the Detection Unit object for the specified Corridor")]
    public DataTable GetDetectionUnitObjects(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        string strQuery = GetSelectionPartQueryObjects() + @"
                      , (SELECT DU.Description FROM DetectionUnits DU WHERE DU.DetectionUnitID = UICO.ObjectID) as description
                    " + GetCustomsParametersPartQueryObjects() + @"

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorID = @CorridorID  AND UICO.ObjectTypeID = 12
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Lists path placements (type 37). Paths have no device table, so description is an empty
    /// string, Auxiliary and AuxiliaryType are NULL when unset, and ShowRoadNames defaults to
    /// 'False'.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of the Path objects for the specified Corridor")]
    public DataTable GetPathObjects(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        // GetParameterAuxQueryObjects is used for Auxiliary and AuxiliaryType so an unset value
        // stays NULL and is not confused with the string 'False'.
        string strQuery = GetSelectionPartQueryObjects() + @"
                      , '' as description 
                    " + GetParameterAuxQueryObjects("Auxiliary") + GetParameterAuxQueryObjects("AuxiliaryType") + GetParameterPartQueryObjects("ShowRoadNames") + GetCustomsParametersPartQueryObjects() + @"

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorID = @CorridorID  AND UICO.ObjectTypeID = 37
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Returns only path placements that have at least one arc configuration row, one row per path.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of the Path objects for the specified Corridor")]
    public DataTable GetPathObjectsWithArcs(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        // The join yields one row per configured arc, so a path with 12 arcs would appear 12
        // times; DISTINCT reduces that to one row per path.
        string strQuery = @"SELECT DISTINCT 
		        UICO.ObjectID,
                UICO.CorridorObjectID,
                UICO.Visible
                FROM                
	            UI_CorridorObjects UICO INNER JOIN                 
	            UI_CorridorConfigurations ON UICO.CorridorObjectID = UI_CorridorConfigurations.CorridorObjectID
            WHERE
                UICO.CorridorID = @CorridorID AND
                UICO.ObjectTypeID = 37
        ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Looks up a path's display name in D_PATH on GartatroDb; ObjectID here is the path id stored
    /// as the placement's ObjectID.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the path name for the specified ObjectID")]
    public string GetPathName(int ObjectID)
    {
        string pathName = "";
        DataTable granpaPath = new DataTable();
        DbManager dbMan = new DbManager(m_strConnString);
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@ObjectID", ObjectID);

        string strQuery = @"
                        SELECT P.name FROM D_PATH P WHERE P.ID_PATH = @ObjectID";

        // ExecuteQuery's result replaces the empty table created above, so the null check below is
        // what guards against no result.
        granpaPath = dbMan.ExecuteQuery(strQuery);

        if (granpaPath != null)
        {
            // If several rows came back, the loop keeps the name from the last one; with no rows
            // the method returns "".
            for (int i = 0; i < granpaPath.Rows.Count; i++)
            {
                // The "as string" cast turns a DBNull name into null, so callers can receive null
                // as well as "".
                pathName = granpaPath.Rows[i]["name"] as string;
            }
        }
        return pathName;
    }
    /// <summary>
    /// Lists message sign placements (type 15) with "code (type) description" and the MessageSign
    /// flag.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of the vms object for the specified Corridor")]
    public DataTable GetVMSObjects(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        // ExternalCode is cast to INT, which drops leading zeros but makes SQL Server raise a
        // conversion error for any sign whose code is not numeric.
        string strQuery = GetSelectionPartQueryObjects() + @"
                      , (SELECT concat((SELECT concat (CAST(C.ExternalCode AS INT),' ', '(',ct.Name,')',' ') FROM VariableMessageSignTypes ct JOIN
                        VariableMessageSigns c ON c.VariableMessageSignTypeID=ct.VariableMessageSignTypeID where c.VariableMessageSignID = UICO.ObjectID),' ',C.Description) FROM VariableMessageSigns C WHERE C.VariableMessageSignID = UICO.ObjectID) as description
                    " + GetParameterPartQueryObjects("MessageSign") + GetCustomsParametersPartQueryObjects() + @"

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID  AND UICO.ObjectTypeID = 15

                  WHERE UICO.CorridorID = @CorridorID
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Lists environment sensor placements (type 23) with "code (type) description" and the custom
    /// columns.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of environment sensor object for the specified Corridor")]
    public DataTable GetEnvSensorObjects(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);

        string strQuery = GetSelectionPartQueryObjects() + @"
                      , (SELECT concat((SELECT concat (C.ExternalCode,' ', '(',ct.Name,')',' ') FROM EnvironmentSensorTypes ct JOIN
                        EnvironmentSensors c ON c.EnvironmentSensorTypeID=ct.EnvironmentSensorTypeID where c.EnvironmentSensorID = UICO.ObjectID),' ',C.Description) FROM EnvironmentSensors C WHERE C.EnvironmentSensorID = UICO.ObjectID) as description
                    " + GetCustomsParametersPartQueryObjects() + @"	                  

                  FROM UI_CorridorObjects UICO

                  INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

                  WHERE UICO.CorridorID = @CorridorID  AND UICO.ObjectTypeID = 23
            ";
        return dbMan.ExecuteQuery(strQuery);
    }
	#endregion


	#region Retrieve Detectors
	/// <summary>
	/// Returns one row per detector of a placed detection unit, each with its stored on/off value
	/// (default 'False') and detector id, so the client can show a flag per detector.
	/// </summary>
	[WebMethod(Description = "Corridor View - Retrieve the list of the Detector for the specified Detection Unit")]
    public DataTable GetDetectorForDetectionUnit(int ObjectID, int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@ObjectID", ObjectID);
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID);

        // A detector without a description is keyed as "Detector_" plus its id, for example
        // detector 7 becomes "Detector_7"; the same ISNULL expression is used for the lookup, so
        // stored values must use that same name. A unit with no detectors gives one row with NULL
        // name and id and 'False' as the value.
        string strQuery = @"
				SELECT UICO.CorridorObjectID
					  , CASE
						WHEN D.Description IS NULL THEN N'Detector_'+ CAST(D.DetectorID as nvarchar)
						WHEN D.Description IS NOT NULL THEN D.Description
						END as ParameterName
	                  , CASE 
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName=ISNULL(D.Description,  N'Detector_'+ CAST(D.DetectorID as nvarchar))  AND COP.CorridorObjectID=@CorridorObjectID) IS NULL THEN N'False'
		                 WHEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName=ISNULL(D.Description,  N'Detector_'+ CAST(D.DetectorID as nvarchar)) AND COP.CorridorObjectID=@CorridorObjectID) IS NOT NULL THEN (SELECT COP.ParameterValue FROM CorridorObjectParameters COP WHERE COP.ParameterName=ISNULL(D.Description,  N'Detector_'+ CAST(D.DetectorID as nvarchar)) AND COP.CorridorObjectID=@CorridorObjectID)
		                END as ParameterValue
					  , D.DetectorID as ID

                  FROM UI_CorridorObjects UICO

				  INNER JOIN DetectionUnits DU ON DU.DetectionUnitID = UICO.ObjectID
				  LEFT JOIN Detectors D ON D.DetectionUnitID = DU.DetectionUnitID

                  WHERE UICO.ObjectID = @ObjectID  AND UICO.ObjectTypeID = 12 AND UICO.CorridorObjectID = @CorridorObjectID
            ";
        return dbMan.ExecuteQuery(strQuery);
    }
    #endregion

    #region Retrieve Objects on map
    /// <summary>
    /// Returns the camera placements of a corridor with map layout fields, severity, status and
    /// active alarm count. With no "to" date it reads current status, otherwise the latest status
    /// inside the from/to range.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of camera objects for the specified Corridor to display on the map for the specified date range")]
    public DataTable GetCameraObjectsInCorridor(int CorridorID, string from, string to)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;
        
        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        WS_Configuration wsConfig = new WS_Configuration();

        string currentStatusTable = string.Empty;
        DateTime? dtFrom = null;
        DateTime? dtTo = null;
        // Dates come in as strings and go through DateTime.Parse with the server's culture; null
        // means "no bound", and text that cannot be parsed throws FormatException.
        if (from != null) dtFrom = DateTime.Parse(from);
        if (to != null) dtTo = DateTime.Parse(to);
        // A missing end date selects live mode, which joins the current-status table; a given end
        // date joins the status parameters of the chosen historical status instance instead.
        if (!dtTo.HasValue)
        {
            currentStatusTable = "LEFT JOIN D_CameraCurrentStatus as DCCS ON P.CameraId = DCCS.CameraId";
        }
        else
        {
            currentStatusTable = "LEFT JOIN D_CameraStatusParameters as DCSP ON S.CameraStatusInstanceID = DCSP.CameraStatusInstanceID AND CameraStatusParameterID=1";
        }
        // The returned text is placed before the SELECT. The query reads @tableSeverity as a table
        // but never adds it as a parameter, so this prefix is what must supply it, and it has to
        // stay at the start of the batch.
        string declareFunction = wsConfig.GetSeverityColors("Camera", dtFrom, dtTo);
        // The same range template is filled twice, once for Status and once for Alarm;
        // {l-operator} becomes AND because each piece is appended after an existing WHERE
        // condition.
        string dateFilterState = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string dateFilterAlarm = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");

        // The status join keeps only the newest StatusTime in range for each camera. Alarms are
        // counted from camera alarms and from alarms of video units linked to the camera, then
        // summed per camera: 2 camera alarms and 1 unit alarm give 3, and no alarms give 0 through
        // isnull.
        string strQuery = declareFunction + @"
        SELECT 
                  UICO.CorridorObjectID
                     , UICO.ObjectID
                     , UICO.ObjectTypeID
                     , UICO.Visible
                     , UICO.Active
                     , UICO.OffsetX
                     , UICO.OffsetY
                     , UICO.TooltipOffsetX
                     , UICO.TooltipOffsetY
                     , UICO.TooltipResizePercentage
                     , UICO.OffsetRotation
                     , UICO.LabelOffsetX
                     , UICO.LabelOffsetY
                     , UICO.LabelVisibility
                     , UICO.LabelColor
        	        , OT.Description as omniatype
        	        , SEV.Severity
        	        , P.ExternalCode as CameraExternalCode
        	        , T.Name as CameraType
        	        , P.Description as CameraDescription
                    , P.Description as Description
                    , P.GUID 
                    , P.AreaID
                    , P.ExternalCode as Code
                    , isnull(L.ActiveAlarms,0) as ActiveAlarms

                 FROM UI_CorridorObjects UICO
        INNER JOIN Cameras P ON P.CameraID = UICO.ObjectID
        INNER JOIN CameraTypes T ON T.CameraTypeID = P.CameraTypeID
        INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
        LEFT join UI_Cameras H on H.CameraID = P.CameraID
        left join D_CameraStatus S on S.CameraID = P.CameraID and S.StatusTime = (SELECT TOP 1 StatusTime FROM D_CameraStatus WHERE CameraID = H.CameraID " + dateFilterState + @" ORDER BY StatusTime DESC)
        " + currentStatusTable + @"
        left join CameraStatusList SL on SL.CameraStatusID = S.CameraStatusID
        left join (
				select CameraID, sum(ActiveAlarms) as ActiveAlarms from (
				select CameraID, isnull(count(1),0) as ActiveAlarms from D_CameraAlarms DCA where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "DCA") + " " + dateFilterAlarm + @" group by CameraID
				union all
				select C.CameraID, isnull(count(1),0) as ActiveAlarms from D_VbidUnitAlarms AV
				inner join VbidUnits V on AV.VbidUnitID = V.VbidUnitID
				inner join Cameras C on C.CameraID = V.CameraID
				--where  (AV.AlarmEndTime IS NULL OR AV.AlarmEndTime >= GETDATE())   group by C.CameraID
				where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "AV") + " " + dateFilterAlarm + @" group by C.CameraID
			) C
			group by CameraID
        ) L on L.CameraID = P.CameraID 
		left join (
			select v.CameraID, vbp.Url AS Url from VbidUnits v
				left join VbidUnitBaseParameters vbp on v.VbidUnitID = vbp.VbidUnitID
		) U
		on P.CameraID = U.CameraID
        LEFT JOIN SubSystems SSC ON SSC.SubSystemId = P.SubSystemId
        LEFT JOIN 
            @tableSeverity
        SEV on SEV.ObjectID = P.CameraID  

         WHERE UICO.CorridorID=@CorridorID AND OT.ObjectTypeID = 16

           
        ";

        // ExecuteQueryWithPrepare runs the whole assembled batch, severity prefix included, with
        // @CorridorID as its only parameter.
        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Same live-or-history pattern as GetCameraObjectsInCorridor for LPR units, with alarms from
    /// D_LprUnitAlarms only and no alternate current-status join.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of LPR objects for the specified Corridor to display on the map")]
    public DataTable GetLPRObjectsInCorridor(int CorridorID, string from, string to)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        DateTime? dtFrom = null;
        DateTime? dtTo = null;
        if (from != null) dtFrom = DateTime.Parse(from);
        if (to != null) dtTo = DateTime.Parse(to);

        WS_Configuration wsConfig = new WS_Configuration();
        string declareFunction = wsConfig.GetSeverityColors("LprUnit", dtFrom, dtTo);
        string dateFilterState = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string dateFilterAlarm = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");


        // Severity comes from the table supplied by the GetSeverityColors prefix, matched on the
        // LPR unit id; units without a severity row get NULL.
        string strQuery = declareFunction + @"
            SELECT
                  UICO.CorridorObjectID
                     , UICO.ObjectID
                     , UICO.ObjectTypeID
                     , UICO.Visible
                     , UICO.Active
                     , UICO.OffsetX
                     , UICO.OffsetY
                     , UICO.TooltipOffsetX
                     , UICO.TooltipOffsetY
                     , UICO.TooltipResizePercentage
                     , UICO.OffsetRotation
                     , UICO.LabelOffsetX
                     , UICO.LabelOffsetY
                     , UICO.LabelVisibility
                     , UICO.LabelColor
        	        , OT.Description as omniatype
        	        , P.ExternalCode as LprUnitExternalCode 
        	        , T.Name as LprUnitType
        	        , P.Description as LprUnitDescription
                    , P.Description as Description
                    , P.GUID 
                    , P.AreaID
                    , P.ExternalCode as Code
	                , isnull(L.ActiveAlarms,0) as ActiveAlarms
                    , SEV.Severity

            FROM UI_CorridorObjects UICO
            INNER JOIN LprUnits P ON P.LprUnitID = UICO.ObjectID
            --LEFT JOIN LprUnitTypes LUT ON LUT.LprUnitTypeID = P.LprUnitTypeID
            INNER JOIN LprUnitTypes T on T.LprUnitTypeID = P.LprUnitTypeID 
            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT join UI_LprUnits H on
            H.LprUnitID = P.LprUnitID
            left join D_LprUnitStatus S on S.LprUnitID = P.LprUnitID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_LprUnitStatus WHERE LprUnitID = H.LprUnitID " + dateFilterState + @" ORDER BY StatusTime DESC)
            left join LprUnitStatusList SL on SL.LprUnitStatusID = S.LprUnitStatusID
            left join (select LprUnitID, isnull(count(1),0) as ActiveAlarms from D_LprUnitAlarms DLA where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "DLA") + " " + dateFilterAlarm + @" group by LprUnitID) L on L.LprUnitID = P.LprUnitID 
			left join LprUnitBaseParameters LBP ON P.LprUnitID = LBP.LprUnitID
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.LprUnitID 

            WHERE UICO.CorridorID = @CorridorID AND OT.ObjectTypeID = 24
             ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Environment sensor placements with layout, severity and latest status within the range. No
    /// alarm count is returned, so only the Status range filter is built.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of envSensor objects for the specified Corridor to display on the map")]
    public DataTable GetEnvironmentSensorObjectsInCorridor(int CorridorID, string from, string to)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        DateTime? dtFrom = null;
        DateTime? dtTo = null;
        if (from != null) dtFrom = DateTime.Parse(from);
        if (to != null) dtTo = DateTime.Parse(to);

        WS_Configuration wsConfig = new WS_Configuration();
        string declareFunction = wsConfig.GetSeverityColors("EnvironmentSensor", dtFrom, dtTo);
        string dateFilterState = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");

        // The status subquery keys on the UI_EnvironmentSensors row (H); a sensor without one
        // finds no status row, and its status columns stay NULL.
        string strQuery = declareFunction + @"
            
			SELECT 
	            UICO.CorridorObjectID
                , UICO.ObjectID
                , UICO.ObjectTypeID
                , UICO.Visible
                , UICO.Active
                , UICO.OffsetX
                , UICO.OffsetY
                , UICO.TooltipOffsetX
                , UICO.TooltipOffsetY
                , UICO.TooltipResizePercentage
                , UICO.OffsetRotation
                , UICO.LabelOffsetX
                , UICO.LabelOffsetY
                , UICO.LabelVisibility
                , UICO.LabelColor
				, OT.Description as omniatype
				, SEV.Severity
				, P.ExternalCode as EnvironemntSensorExternalCode
				, TP.Name as EnvironmentSensorType
				, P.Description as EnvironmentSensorDescription
                , P.Description as Description
                , P.GUID 
                , P.AreaID
                , P.ExternalCode as Code

            FROM UI_CorridorObjects UICO
			INNER JOIN EnvironmentSensors P ON P.EnvironmentSensorID = UICO.ObjectID
            LEFT join UI_EnvironmentSensors H on
            H.EnvironmentSensorID = P.EnvironmentSensorID
            left join D_EnvironmentSensorStatus S on S.EnvironmentSensorID = P.EnvironmentSensorID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_EnvironmentSensorStatus WHERE EnvironmentSensorID = H.EnvironmentSensorID " + dateFilterState + @" ORDER BY StatusTime DESC)
            left join EnvironmentSensorStatusList SL on SL.EnvironmentSensorStatusID = S.EnvironmentSensorStatusID
			LEFT JOIN TM_EnvironmentSensorMeasures T ON T.EnvironmentSensorID = P.EnvironmentSensorID
				AND T.MeasureTime = (SELECT TOP 1 MeasureTime FROM TM_EnvironmentSensorMeasures WHERE EnvironmentSensorID = P.EnvironmentSensorID ORDER BY MeasureTime DESC)
			INNER JOIN EnvironmentSensorTypes TP ON TP.EnvironmentSensorTypeID = P.EnvironmentSensorTypeID
			INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
			LEFT JOIN @tableSeverity SEV on SEV.ObjectID = UICO.ObjectID  

            WHERE UICO.CorridorID=@CorridorID AND OT.ObjectTypeID = 23
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Message sign placements with layout, severity, alarm count and status; the current-status
    /// table is always joined, and historical status parameters are joined too when an end date is
    /// given.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of VMS objects for the specified Corridor to display on the map")]
    public DataTable GetVMSObjectsInCorridor(int CorridorID, string from, string to)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        DateTime? dtFrom = null;
        DateTime? dtTo = null;
        if (from != null) dtFrom = DateTime.Parse(from);
        if (to != null) dtTo = DateTime.Parse(to);

        string currentStatusTable = string.Empty;
        currentStatusTable = "LEFT JOIN D_VariableMessageSignCurrentStatus VCS ON VCS.VariableMessageSignID = P.VariableMessageSignID";
        // In history mode the extra join reads status parameter 1 of the chosen historical status
        // instance S, which is joined earlier in the query; the current-status join stays in place
        // either way.
        if (dtTo.HasValue)
        {
            currentStatusTable += " LEFT JOIN D_VariableMessageSignStatusParameters VSP ON VSP.VariableMessageSignStatusInstanceID = S.VariableMessageSignStatusInstanceID AND VSP.VariableMessageSignStatusParameterID=1";
        }

        WS_Configuration wsConfig = new WS_Configuration();
        string declareFunction = wsConfig.GetSeverityColors("VariableMessageSign", dtFrom, dtTo);
        string dateFilterState = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string dateFilterAlarm = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");
        // Alarm counts use DVA as alias for the end-date filter, so the alias passed to
        // GetEndDateAlarmFilter must match the subquery's table alias.
        string strQuery = declareFunction + @"
        	SELECT 
                UICO.CorridorObjectID
                , UICO.ObjectID
                , UICO.ObjectTypeID
                , UICO.Visible
                , UICO.Active
                , UICO.OffsetX
                , UICO.OffsetY
                , UICO.TooltipOffsetX
                , UICO.TooltipOffsetY
                , UICO.TooltipResizePercentage
                , UICO.OffsetRotation
                , UICO.LabelOffsetX
                , UICO.LabelOffsetY
                , UICO.LabelVisibility
                , UICO.LabelColor
                , P.AreaID
        	    , OT.Description as omniatype
        	    , SEV.Severity
        	    , P.ExternalCode as VariableMessageSignExternalCode
        	    , T.Name as VariableMessageSignType
        	    , P.Description as VariableMessageSignDescription
                , P.Description as Description
                , P.GUID 
                , P.ExternalCode as Code
			    , isnull(L.ActiveAlarms,0) as ActiveAlarms

            FROM UI_CorridorObjects UICO
            INNER JOIN VariableMessageSigns P ON P.VariableMessageSignID = UICO.ObjectID
            INNER JOIN VariableMessageSignTypes T on T.VariableMessageSignTypeID = P.VariableMessageSignTypeID 
            --LEFT JOIN VariableMessageSignTypes VMST ON VMST.VariableMessageSignTypeID = P.VariableMessageSignTypeID
            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT JOIN UI_VariableMessageSigns H on
            H.VariableMessageSignID = P.VariableMessageSignID
            LEFT JOIN D_VariableMessageSignStatus S on S.VariableMessageSignID = P.VariableMessageSignID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_VariableMessageSignStatus WHERE VariableMessageSignID = H.VariableMessageSignID " + dateFilterState + @" ORDER BY StatusTime DESC)
            LEFT JOIN VariableMessageSignStatusList SL on SL.VariableMessageSignStatusID = S.VariableMessageSignStatusID
			LEFT JOIN (
				select VariableMessageSignID, isnull(count(1),0) as ActiveAlarms from D_VariableMessageSignAlarms DVA where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "DVA") + " " + dateFilterAlarm + @" group by VariableMessageSignID
			) L on L.VariableMessageSignID = P.VariableMessageSignID 
            LEFT JOIN VariableMessageSignBaseParameters VBP ON P.VariableMessageSignID = VBP.VariableMessageSignID
            " + currentStatusTable + @"
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.VariableMessageSignID 

            WHERE UICO.CorridorID=@CorridorID AND OT.ObjectTypeID = 15
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Detection unit placements with layout, severity, intersection and alarm count. The INNER
    /// JOINs on UI_DetectionUnits and Intersections drop units missing either row.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of detection unit objects for the specified Corridor to display on the map")]
    public DataTable GetDetectionUnitObjectsInCorridor(int CorridorID, string from, string to)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        DateTime? dtFrom = null;
        DateTime? dtTo = null;
        if (from != null) dtFrom = DateTime.Parse(from);
        if (to != null) dtTo = DateTime.Parse(to);

        WS_Configuration wsConfig = new WS_Configuration();
        string declareFunction = wsConfig.GetSeverityColors("DetectionUnit", dtFrom, dtTo);
        string dateFilterState = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string dateFilterAlarm = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");
        // Severity is joined before ObjectTypes here, but because both joins key on already
        // available columns the order does not change the rows returned.
        string strQuery = declareFunction + @"
        SELECT 
            UICO.CorridorObjectID
            , UICO.ObjectID
            , UICO.ObjectTypeID
            , UICO.Visible
            , UICO.Active
            , UICO.OffsetX
            , UICO.OffsetY
            , UICO.TooltipOffsetX
            , UICO.TooltipOffsetY
            , UICO.TooltipResizePercentage
            , UICO.OffsetRotation
            , UICO.LabelOffsetX
            , UICO.LabelOffsetY
            , UICO.LabelVisibility
            , UICO.LabelColor
        	, OT.Description as omniatype
        	, SEV.Severity
            , I.AreaID
        	, DU.ExternalCode as DetectionUnitExternalCode
        	, DUT.Name as DetectionUnitType
        	, DU.Description as DetectionUnitdescription
            , DU.Description as Description
            , DU.GUID 
            , DU.ExternalCode as Code
        	, I.Description as IntersectionDescription
			, ISNULL(ADU.ActiveAlarms, 0) AS ActiveAlarms

            FROM UI_CorridorObjects UICO
            INNER JOIN DetectionUnits as DU ON DU.DetectionUnitID = UICO.ObjectID
			INNER JOIN UI_DetectionUnits UIDU ON DU.DetectionUnitID = UIDU.DetectionUnitID
			INNER JOIN DetectionUnitTypes DUT ON DU.DetectionUnitTypeID = DUT.DetectionUnitTypeID
			INNER JOIN Intersections I 	ON I.IntersectionID = DU.IntersectionID
			LEFT JOIN D_DetectionUnitStatus DDUS ON DDUS.DetectionUnitID = DU.DetectionUnitID
			AND DDUS.StatusTime = (SELECT TOP 1 StatusTime FROM D_DetectionUnitStatus WHERE DetectionUnitID = UIDU.DetectionUnitID " + dateFilterState + @" ORDER BY StatusTime DESC)
			LEFT JOIN DetectionUnitStatusList DUSL ON DUSL.DetectionUnitStatusID = DDUS.DetectionUnitStatusID
            left join (select DetectionUnitID, isnull(count(1),0) as ActiveAlarms from D_DetectionUnitAlarms DDUA where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "DDUA") + " " + dateFilterAlarm + @" group by DetectionUnitID) ADU on ADU.DetectionUnitID = DU.DetectionUnitID
            LEFT JOIN @tableSeverity SEV on SEV.ObjectID = DU.DetectionUnitID
            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID

            WHERE UICO.CorridorID=@CorridorID AND OT.ObjectTypeID = 12
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Controller placements with layout, severity, intersection, plan and mode status, several
    /// alarm counts and work-on-site data, in one batch run with READ UNCOMMITTED.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of controller objects for the specified Corridor to display on the map")]
    public DataTable GetControllerObjectsInCorridor(int CorridorID, string from, string to)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        DateTime? dtFrom = null;
        DateTime? dtTo = null;
        if (from != null) dtFrom = DateTime.Parse(from);
        if (to != null) dtTo = DateTime.Parse(to);

        WS_Configuration wsConfig = new WS_Configuration();
        string declareFunction = wsConfig.GetSeverityColors("Controller", dtFrom, dtTo);
        // The alias " CCA." goes into the range template because the alarm tables in the counting
        // subqueries are aliased CCA.
        string dateFilterAlarm = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " AND ").Replace("{alias}", " CCA.").Replace("{field}", "Alarm");
        // {l-operator} becomes WHERE here because this range piece is the only condition of the
        // D_ControllerStatus subquery that finds each controller's last status time.
        string dateFilterStateAlarm = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " WHERE ").Replace("{alias}", "").Replace("{field}", "Status");
        // Same template for the roadside unit status subquery, which also has no other condition
        // and so needs WHERE as its opening keyword.
        string dateFilterWorkOnSiteState = wsConfig.GetDateRangeControls(dtFrom, dtTo).Replace("{l-operator}", " WHERE ").Replace("{alias}", "").Replace("{field}", "Status");
        // READ UNCOMMITTED lets the following reads skip shared locks and can return uncommitted
        // rows; it is set before the severity prefix so it covers the whole batch. CX counts
        // visible, unblocked alarms, CACK the acknowledged ones among them, and CMAN those of
        // error type 0 with no date range. CD counts work-on-site entries running at the current
        // server time whatever range was asked for, and CF takes the highest WorkOnSiteID ever
        // recorded.
        string strQuery = @"
			SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED
			
			" + declareFunction + @"
			SELECT 
	            UICO.CorridorObjectID
                , UICO.ObjectID
                , UICO.ObjectTypeID
                , UICO.Visible
                , UICO.Active
                , UICO.OffsetX
                , UICO.OffsetY
                , UICO.TooltipOffsetX
                , UICO.TooltipOffsetY
                , UICO.TooltipResizePercentage
                , UICO.OffsetRotation
                , UICO.LabelOffsetX
                , UICO.LabelOffsetY
                , UICO.LabelVisibility
                , UICO.LabelColor
				, OT.Description as omniatype
				, SEV.Severity
                , C.ExternalCode as ControllerExternalCode
				, CT.Name as ControllerType 
				, C.Description as ControllerDescription
                , C.Description as Description
                , C.GUID 
                , C.ExternalCode as Code
                , I.AreaID
                , I.IntersectionID
				, I.Description as IntersectionDescription
	            , ISNULL(CX.ActiveAlarms,0) as ActiveAlarms
				, ISNULL(CD.ActiveWorkOnSite,0) as ActiveWorkOnSite
				, ISNULL(CACK.ActiveAlarmsWithAcknowledge,0) as Acknowledge
                , ISNULL(CF.LastWorkOnSiteID,0) as LastWorkOnSiteID
				, ISNULL(CMAN.ActiveManualAlarms,0) as ActiveManualAlarms

			FROM UI_CorridorObjects UICO
            INNER JOIN Controllers C ON C.ControllerID = UICO.ObjectID
			LEFT JOIN ControllerTypes CT ON CT.ControllerTypeID = C.ControllerTypeID
			LEFT JOIN Intersections I ON I.ControllerID = C.ControllerID
			LEFT JOIN UI_Controllers UIC ON UIC.ControllerID = UICO.ObjectID
			INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
			LEFT JOIN D_ControllerCurrentStatus CCS ON CCS.ControllerID = C.ControllerID
			LEFT JOIN ControllerBaseParameters CB ON CB.ControllerID = C.ControllerID
			LEFT JOIN IntersectionParameters IP ON IP.IntersectionID = I.IntersectionID
			LEFT JOIN IntersectionTypes IT ON IT.IntersectionTypeID = IP.IntersectionTypeID 
            LEFT JOIN (SELECT     CONT.ControllerID, CONT.Description, CS.StatusTime, ISNULL(CS.ControllerStatusID, 0) AS StatusID, ISNULL(CSL.Description, 'No Info') 
                      AS StatusDescription, ISNULL(CS.ControllerOpModeID, 0) AS OpModeID, OM.Description AS OpModeDescription, CS.CustomModeID, 
                      CML.Description AS CustomModeDescription, CS.PlanID, ISNULL(CS.PlanID, 0) AS PlanProgressID, ISNULL(CP.Name, '') AS PlanName, 
                      CS.ControllerStatusSourceID AS SourceID, CSSL.Description AS SourceDescription, ISNULL(CA.AllarmNumber, 0) AS ActiveAllarms
						FROM         dbo.Controllers AS CONT LEFT OUTER JOIN
                          (SELECT     ControllerID, MAX(StatusTime) AS lastStatusTime
                            FROM          dbo.D_ControllerStatus
							" + dateFilterStateAlarm + @"
                            GROUP BY ControllerID) AS V ON CONT.ControllerID = V.ControllerID LEFT OUTER JOIN
                      dbo.D_ControllerStatus AS CS ON V.ControllerID = CS.ControllerID AND V.lastStatusTime = CS.StatusTime LEFT OUTER JOIN
                      dbo.ControllerStatusList AS CSL ON CS.ControllerStatusID = CSL.ControllerStatusID LEFT OUTER JOIN
                      dbo.ControllerOpModeList AS OM ON CS.ControllerOpModeID = OM.ControllerOpModeID LEFT OUTER JOIN
                      dbo.ControllerCustomModeList AS CML ON CS.CustomModeID = CML.CustomModeID LEFT OUTER JOIN
                      dbo.ControllerStatusSourceList AS CSSL ON CSSL.ControllerStatusSourceID = CS.ControllerStatusSourceID LEFT OUTER JOIN
                          (SELECT     ControllerID, COUNT(*) AS AllarmNumber
                            FROM          dbo.D_ControllerAlarms DAL
                            WHERE      " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "DAL") + @"
                            GROUP BY ControllerID) AS CA ON CA.ControllerID = CS.ControllerID LEFT OUTER JOIN
                      dbo.PL_ControllerPlans AS CP ON CP.ProgressID = CS.PlanID AND CP.ControllerID = CONT.ControllerID) S on C.ControllerID = S.ControllerID

			left join RoadsideUnits A on A.RoadsideUnitID = C.RoadsideUnitID
			left join (SELECT     RU.RoadsideUnitID, RUT.Name AS Description, RS.StatusTime, ISNULL(RS.RoadsideUnitStatusID, - 1) AS StatusID, ISNULL(SL.Description, 'No Info') 
                      AS StatusDescription, RS.RestartID, RT.Description AS RestartDescription, RS.RestartTime, RS.RoadsideUnitPlanID, ISNULL(CP.ProgressID, 0) 
                      AS RoadsideUnitPlanProgressID, ISNULL(CP.Name, '') AS RoadsideUnitPlanName, RS.Flags
						FROM         dbo.RoadsideUnits AS RU LEFT OUTER JOIN
                          (SELECT     RoadsideUnitID, MAX(StatusTime) AS lastStatusTime
                            FROM          dbo.D_RoadsideUnitStatus
							" + dateFilterWorkOnSiteState + @"
                            GROUP BY RoadsideUnitID) AS V ON RU.RoadsideUnitID = V.RoadsideUnitID LEFT OUTER JOIN
                      dbo.D_RoadsideUnitStatus AS RS ON V.RoadsideUnitID = RS.RoadsideUnitID AND V.lastStatusTime = RS.StatusTime LEFT OUTER JOIN
                      dbo.RoadsideUnitStatusList AS SL ON SL.RoadsideUnitStatusID = RS.RoadsideUnitStatusID LEFT OUTER JOIN
                      dbo.RoadsideUnitRestartTypes AS RT ON RT.RoadsideUnitTypeID = RS.RoadsideUnitTypeID AND RT.RestartID = RS.RestartID INNER JOIN
                      dbo.RoadsideUnitTypes AS RUT ON RU.RoadsideUnitTypeID = RUT.RoadsideUnitTypeID LEFT OUTER JOIN
                      dbo.PL_RoadsideUnitPlans AS CP ON CP.ProgressID = RS.RoadsideUnitPlanID AND CP.RoadsideUnitID = RU.RoadsideUnitID
                    )				 R on R.RoadsideUnitID = C.RoadsideUnitID 
			left join RoadsideUnitTypes RT on  A.RoadsideUnitTypeID = RT.RoadsideUnitTypeID

			left join UI_Intersections UI on I.IntersectionID = UI.IntersectionID
			
			left join (
				select ControllerID, count(1) as ActiveAlarms from (
					select ControllerID from D_ControllerAlarms CCA
					inner join ControllerErrors CCE
					on CCE.ControllerErrorID = CCA.ControllerErrorID
					where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "CCA") + " and CCA.Blocked = 0 and Visible = 1  " + dateFilterAlarm + @"
				) CA 
				group by ControllerID
			) CX on CX.ControllerID = C.ControllerID

			left join (
				select ControllerID, count(1) as ActiveAlarmsWithAcknowledge from (
					select ControllerID from D_ControllerAlarms CCA
					inner join ControllerErrors CCE
					on CCE.ControllerErrorID = CCA.ControllerErrorID
					where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "CCA") + " and CCA.Blocked = 0 and Visible = 1 and Acknowledged = 1  " + dateFilterAlarm + @"
				) CA 
				group by ControllerID
			) CACK on CACK.ControllerID = C.ControllerID
			
            left join (
				select ControllerID, count(1) as ActiveManualAlarms from (
					select ControllerID from D_ControllerAlarms CCA
						inner join ControllerErrors CCE
						on CCE.ControllerErrorID = CCA.ControllerErrorID
						left join ControllerErrorTypes CCET
						on CCET.ControllerErrorTypeID = CCE.ControllerErrorTypeID
						where " + wsConfig.GetEndDateAlarmFilter(dtTo).Replace("{alias}", "CCA") + " and CCA.Blocked = 0 and Visible = 1 and CCET.ControllerErrorTypeID = 0 " + @"
				) CAMAN 
				group by ControllerID
			) CMAN on CMAN.ControllerID = C.ControllerID

			left join (
				select ControllerID, count(1) as ActiveWorkOnSite from (
					select ControllerID from WorkOnSite
                    where [StartTime] <= GetDate() and GetDate() <= [EndTime] 
				) CC
				group by ControllerID

			) CD on CD.ControllerID = C.ControllerID

            left join (
		        select max(WorkOnSiteID) as LastWorkOnSiteID,ControllerID from (
			        select WorkOnSiteID,ControllerID from WorkOnSite
                    --where [StartTime] <= GetDate() and GetDate() <= [EndTime] 
		        ) CG
		        group by ControllerID

	        ) CF on CF.ControllerID = C.ControllerID
            
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = C.ControllerID  

            WHERE UICO.CorridorID=@CorridorID AND OT.ObjectTypeID = 3
			";

        // Unlike the other map queries this one runs through ExecuteQuery rather than the prepared
        // variant.
        return dbMan.ExecuteQuery(strQuery);
    }

    #endregion
    #region Get Features Details

    /// <summary>
    /// Returns one row per stored parameter of a controller placement for the hover panel. Flag
    /// holds the stored value, except for CustomValue, where it is 'False'. ParameterValue holds
    /// the live plan or mode when that flag is 'True', or the custom text.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details to show when hovering a feature on the map for the controller type")]
    public DataTable GetControllerFeatureDetails(int CorridorID, int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        // The LEFT JOIN leaves one row of NULLs for an object without parameters. The comparisons
        // test the exact string 'True', so the stored flag text has to match it.
        string strQuery = @"
            SELECT 
	            COP.ParameterName
	            , CASE
					WHEN COP.ParameterName = 'CustomValue' THEN 'False'
					WHEN COP.ParameterName != 'CustomValue' THEN COP.ParameterValue
				END as Flag
	            , CASE
		            WHEN COP.ParameterName = 'ControllerPlan' AND COP.ParameterValue = 'True' THEN (SELECT DCCS.PlanName FROM D_ControllerCurrentStatus DCCS WHERE DCCS.ControllerID = UICO.ObjectID)
		            WHEN COP.ParameterName = 'OperativeMode' AND COP.ParameterValue = 'True' THEN (SELECT DCCS.OperativeMode FROM D_ControllerCurrentStatus DCCS WHERE DCCS.ControllerID = UICO.ObjectID)
		            WHEN COP.ParameterName = 'CustomVisibility' AND COP.ParameterValue = 'True' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
					WHEN COP.ParameterName = 'CustomValue' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
	            END as ParameterValue

            FROM UI_CorridorObjects UICO

            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT JOIN CorridorObjectParameters COP ON COP.CorridorObjectID = UICO.CorridorObjectID

            WHERE UICO.CorridorID = @CorridorID AND OT.ObjectTypeID = 3 AND UICO.CorridorObjectID = @CorridorObjectID
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Same hover-detail shape for LPR placements, with only the custom visibility and custom value
    /// rows carrying a ParameterValue.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details to show when hovering a feature on the map for the ALPR type")]
    public DataTable GetALPRFeatureDetails(int CorridorID, int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        string strQuery = @"
            SELECT 
	            COP.ParameterName
	            , CASE
					WHEN COP.ParameterName = 'CustomValue' THEN 'False'
					WHEN COP.ParameterName != 'CustomValue' THEN COP.ParameterValue
				END as Flag
	            , CASE
		            WHEN COP.ParameterName = 'CustomVisibility' AND COP.ParameterValue = 'True' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
					WHEN COP.ParameterName = 'CustomValue' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
	            END as ParameterValue

            FROM UI_CorridorObjects UICO

            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT JOIN CorridorObjectParameters COP ON COP.CorridorObjectID = UICO.CorridorObjectID
          
            WHERE UICO.CorridorID = @CorridorID AND OT.ObjectTypeID = 24 AND UICO.CorridorObjectID = @CorridorObjectID
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Same hover-detail shape for detection unit placements; per-detector values are read
    /// separately through GetDetectorDetailsFromDescription or GetDetectorDetailsFromID.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details to show when hovering a feature on the map for the detection unit type")]
    public DataTable GetDetectionUnitDetails(int CorridorID, int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        string strQuery = @"
	        SELECT
				COP.ParameterName
	            , CASE
					WHEN COP.ParameterName = 'CustomValue' THEN 'False'
					WHEN COP.ParameterName != 'CustomValue' THEN COP.ParameterValue
				END as Flag
	            , CASE
		            WHEN COP.ParameterName = 'CustomVisibility' AND COP.ParameterValue = 'True' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
					WHEN COP.ParameterName = 'CustomValue' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
	            END as ParameterValue

            FROM UI_CorridorObjects UICO

            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT JOIN CorridorObjectParameters COP ON COP.CorridorObjectID = UICO.CorridorObjectID

            WHERE UICO.CorridorID = @CorridorID AND OT.ObjectTypeID = 12 AND UICO.CorridorObjectID = @CorridorObjectID
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Returns the latest vehicle count, speed, occupancy and accuracy of the detector with the
    /// given description; a description shared by several detectors returns a row for each one that
    /// has a measure at that time.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the detectors details to show when hovering a feature on the map for the detection unit type")]
    public DataTable GetDetectorDetailsFromDescription(string Detector)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@Detector", Detector, SqlDbType.NVarChar, Detector.Length);

        string strQuery = @"
            SELECT 
	            TMDM.Vehicles as Vehicles
				, TMDM.Speed as Speed
				, TMDM.Occupancy as Occupancy
				, TMDM.Accuracy as Accuracy

            FROM Detectors D

            INNER JOIN TM_DetectorMeasures TMDM ON TMDM.DetectorID = D.DetectorID

            WHERE D.Description = @Detector AND TMDM.Timestamp = (SELECT MAX(Timestamp) FROM TM_DetectorMeasures WHERE Description = @Detector)
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Same measures as GetDetectorDetailsFromDescription, keyed by detector id; the subquery finds
    /// this detector's newest Timestamp, so at most the rows recorded at that instant are returned.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the detectors details to show when hovering a feature on the map for the detection unit type")]
    public DataTable GetDetectorDetailsFromID(int DetectorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@DetectorID", DetectorID, System.Data.SqlDbType.Int);

        string strQuery = @"
            SELECT 
				TMDM.Vehicles as Vehicles
				, TMDM.Speed as Speed
				, TMDM.Occupancy as Occupancy
				, TMDM.Accuracy as Accuracy

            FROM Detectors D

            INNER JOIN TM_DetectorMeasures TMDM ON TMDM.DetectorID = D.DetectorID

            WHERE D.DetectorID = @DetectorID AND TMDM.Timestamp = (SELECT MAX(Timestamp) FROM TM_DetectorMeasures WHERE DetectorID = @DetectorID)
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Same hover-detail shape for environment sensor placements; sensor measures are read
    /// separately through GetSensorValue.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details to show when hovering a feature on the map for the environment sensor type")]
    public DataTable GetEnvironmentSensorDetails(int CorridorID, int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        string strQuery = @"
	        SELECT
				COP.ParameterName
	            , CASE
					WHEN COP.ParameterName = 'CustomValue' THEN 'False'
					WHEN COP.ParameterName != 'CustomValue' THEN COP.ParameterValue
				END as Flag
	            , CASE
		            WHEN COP.ParameterName = 'CustomVisibility' AND COP.ParameterValue = 'True' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
					WHEN COP.ParameterName = 'CustomValue' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
	            END as ParameterValue

            FROM UI_CorridorObjects UICO

            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT JOIN CorridorObjectParameters COP ON COP.CorridorObjectID = UICO.CorridorObjectID

            WHERE UICO.CorridorID = @CorridorID AND OT.ObjectTypeID = 23 AND UICO.CorridorObjectID = @CorridorObjectID
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Hover details for camera placements; the Snapshot row returns its stored flag as
    /// ParameterValue as well as in Flag.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details to show when hovering a feature on the map for the camera type")]
    public DataTable GetCameraDetails(int CorridorID, int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        string strQuery = @"
	        SELECT
				COP.ParameterName
	            , CASE
					WHEN COP.ParameterName = 'CustomValue' THEN 'False'
					WHEN COP.ParameterName != 'CustomValue' THEN COP.ParameterValue
				END as Flag
	            , CASE
                    WHEN COP.ParameterName = 'Snapshot' THEN COP.ParameterValue
		            WHEN COP.ParameterName = 'CustomVisibility' AND COP.ParameterValue = 'True' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
					WHEN COP.ParameterName = 'CustomValue' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
	            END as ParameterValue

            FROM UI_CorridorObjects UICO

            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT JOIN CorridorObjectParameters COP ON COP.CorridorObjectID = UICO.CorridorObjectID

            WHERE UICO.CorridorID = @CorridorID AND OT.ObjectTypeID = 16 AND UICO.CorridorObjectID = @CorridorObjectID
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Hover details for message sign placements; the MessageSign row returns its stored flag as
    /// ParameterValue.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the details to show when hovering a feature on the map for the vms type")]
    public DataTable GetVMSDetails(int CorridorID, int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, System.Data.SqlDbType.Int);

        string strQuery = @"
	        SELECT
				COP.ParameterName
	            , CASE
					WHEN COP.ParameterName = 'CustomValue' THEN 'False'
					WHEN COP.ParameterName != 'CustomValue' THEN COP.ParameterValue
				END as Flag
	            , CASE
                    WHEN COP.ParameterName = 'MessageSign' THEN COP.ParameterValue
		            WHEN COP.ParameterName = 'CustomVisibility' AND COP.ParameterValue = 'True' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
					WHEN COP.ParameterName = 'CustomValue' THEN (SELECT ParameterValue FROM CorridorObjectParameters WHERE ParameterName='CustomValue' AND CorridorObjectID = @CorridorObjectID)
	            END as ParameterValue

            FROM UI_CorridorObjects UICO

            INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = UICO.ObjectTypeID
            LEFT JOIN CorridorObjectParameters COP ON COP.CorridorObjectID = UICO.CorridorObjectID

            WHERE UICO.CorridorID = @CorridorID AND OT.ObjectTypeID = 15 AND UICO.CorridorObjectID = @CorridorObjectID
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Returns the snapshot from the camera's newest current-status row. The LastUpdateTime test
    /// sits in the WHERE clause, so a camera with no current-status row gives no rows despite the
    /// LEFT JOIN.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the camera snapshot to display when hovering a camera feature on the map")]
    public DataTable GetCameraSnapshot(int CorridorObjectID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;


        // input parameters
        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, SqlDbType.Int);

        string strQuery = @"
            SELECT DCCS.Snapshot as Snapshot
      
            FROM UI_CorridorObjects UICO

            LEFT JOIN D_CameraCurrentStatus DCCS ON UICO.ObjectID = DCCS.CameraID

            WHERE UICO.CorridorObjectID = @CorridorObjectID AND DCCS.LastUpdateTime=(SELECT MAX(LastUpdateTime) FROM D_CameraCurrentStatus WHERE CameraID = UICO.ObjectID)
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);

    }

    /// <summary>
    /// Gets the image of the message a sign currently shows. It first reads the sign's Guid through
    /// the default connection, then reads the panel image by that Guid from GartatroDb; it returns
    /// null when the placement is not found.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the vms message to display when hovering a vms feature on the map")]
    public DataTable GetVMSMessageSign(int CorridorObjectID)
    {
        DbManager dbManInit = new DbManager();
        dbManInit.CommandType = CommandType.Text;

        // input parameters
        dbManInit.AddParameter("@CorridorObjectID", CorridorObjectID, SqlDbType.Int);

        string strQueryInit = @"
			SELECT VMS.Guid 

            FROM VariableMessageSigns VMS
            INNER JOIN UI_CorridorObjects UICO ON UICO.ObjectID = VMS.VariableMessageSignID

            WHERE UICO.CorridorObjectID = @CorridorObjectID
        ";

        // The first step runs on the default connection because VariableMessageSigns and
        // UI_CorridorObjects are read there; the image tables are read from the second connection
        // below.
        DataTable dtResultInit = dbManInit.ExecuteQueryWithPrepare(strQueryInit);
        if (dtResultInit != null && dtResultInit.Rows.Count > 0)
        {
            // Only the first row is used; a DBNull Guid prints as an empty string, which then
            // matches no panel.
            string vmsGUID = dtResultInit.Rows[0]["Guid"].ToString();

            // A separate DbManager is needed because the image query goes to GartatroDb, and a
            // DbManager gets its connection when it is built.
            DbManager dbMan = new DbManager(m_strConnString);
            dbMan.CommandType = CommandType.Text;

            // input parameters
            dbMan.AddParameter("@GUID", vmsGUID, SqlDbType.NVarChar, vmsGUID.Length);

            string strQuery = @"
						SELECT I.base64Image as MessageSign
						FROM D_VMS_STATUS S
							INNER JOIN S_VMS_PANELS P ON S.panelId = P.panelId
							INNER JOIN D_VMS_PANELS_IMAGES I ON S.imageId = I.imageId
							WHERE P.GUID in (@GUID)
							AND S.statusType = 2
				";

            return dbMan.ExecuteQueryWithPrepare(strQuery);
        }
        else
        {
            // Callers must handle a null table as well as an empty one; null means the placement
            // or its sign was not found.
            return null;
        }
    }

    /// <summary>
    /// Returns the newest reading of the named environment measurement as text such as "12.5 °C":
    /// the measure cast to nvarchar, a space, then the unit from EnvironmentMeasurements.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the detectors details to show when hovering a feature on the map for the detection unit type")]
    public DataTable GetSensorValue(string SensorName)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@SensorName", SensorName, SqlDbType.NVarChar, SensorName.Length);

        // An unknown name makes the id subquery NULL, so no rows come back; two measurements with
        // the same name make SQL Server raise an error. CAST to nvarchar without a length allows
        // at most 30 characters.
        string strQuery = @"
            SELECT 
	            CAST(TMEM.Measure as nvarchar) + ' ' + (SELECT [MeasurementUnit] FROM [EnvironmentMeasurements] WHERE Name = @SensorName) as MeasureValue

            FROM TM_EnvironmentMeasurements TMEM

            WHERE TMEM.EnvironmentMeasurementID = (SELECT EnvironmentMeasurementID FROM EnvironmentMeasurements WHERE Name = @SensorName) AND TMEM.MeasureTime = (SELECT MAX(MeasureTime) FROM TM_EnvironmentMeasurements WHERE EnvironmentMeasurementID = (SELECT EnvironmentMeasurementID FROM EnvironmentMeasurements WHERE Name = @SensorName))
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    #endregion
    #region Get History Data
    /// <summary>
    /// Finds the snapshot of the newest camera status within from/to that has a non-null snapshot
    /// parameter, for a visible, non-deleted camera.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the camera snapshot at a date to display on the map when the history mode is active")]
    public DataTable getCameraSnapshotHistory(int ObjectID, string from, string to)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@ObjectID", ObjectID, SqlDbType.Int);
        // from and to must be non-null because their lengths set the parameter sizes; they are
        // bound as strings and SQL Server converts them when comparing with StatusTime, so their
        // format has to be one the server can read as a date.
        dbMan.AddParameter("@from", from, SqlDbType.NVarChar, from.Length);
        dbMan.AddParameter("@to", to, SqlDbType.NVarChar, to.Length);


        // The subquery picks the newest status that has a snapshot value; the outer join then
        // reads parameter 1 of that status, and no matching status gives no rows.
        string strQuery = @"
		SELECT 
			CSP.ParameterValue as Snapshot

		FROM
			Cameras C
			INNER JOIN D_CameraStatus CS ON CS.CameraID = C.CameraID
			LEFT JOIN D_CameraStatusParameters CSP ON CS.CameraStatusInstanceID=CSP.CameraStatusInstanceID AND CSP.CameraStatusParameterID=1

		WHERE C.Visible = 1 AND C.Deleted = 0 AND C.CameraID=@ObjectID
			AND CS.StatusTime = (
			SELECT MAX(StatusTime)
			
			FROM D_CameraStatus 

			LEFT JOIN D_CameraStatusParameters ON D_CameraStatusParameters.CameraStatusInstanceID = D_CameraStatus.CameraStatusInstanceID
			
			WHERE (StatusTime BETWEEN @from AND @to)
			
				AND D_CameraStatus.CameraID = @ObjectID

				AND D_CameraStatusParameters.ParameterValue IS NOT NULL
			)

        ";


        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }
    #endregion

    #region Update Feature Position
    /// <summary>
    /// Saves an object's position together with its label and tooltip layout. It also sets Visible
    /// to 1, so placing an object on the map always shows it.
    /// </summary>
    [WebMethod(Description = "Corridor View - update alle the values of the selected Feature")]
    public bool UpdateFeature(int CorridorObjectID, float OffsetX, float OffsetY, float LabelOffsetX, float LabelOffsetY, bool LabelVisibility, string LabelColor, float TooltipOffsetX, float TooltipOffsetY, int TooltipResizePercentage)
    {

        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, SqlDbType.Int);
        dbMan.AddParameter("@OffsetX", OffsetX, SqlDbType.Float);
        dbMan.AddParameter("@OffsetY", OffsetY, SqlDbType.Float);
        dbMan.AddParameter("@LabelOffsetX", LabelOffsetX, SqlDbType.Float);
        dbMan.AddParameter("@LabelOffsetY", LabelOffsetY, SqlDbType.Float);
        dbMan.AddParameter("@TooltipOffsetX", TooltipOffsetX, SqlDbType.Float);
        dbMan.AddParameter("@TooltipOffsetY", TooltipOffsetY, SqlDbType.Float);
        // The C# floats are bound as SQL float; LabelColor must be non-null because its length
        // sets the parameter size.
        dbMan.AddParameter("@LabelVisibility", LabelVisibility, SqlDbType.Bit);
        dbMan.AddParameter("@LabelColor", LabelColor, SqlDbType.NVarChar, LabelColor.Length);
        dbMan.AddParameter("@TooltipResizePercentage", TooltipResizePercentage, SqlDbType.Int);

        string strQuery = @"
            UPDATE UI_CorridorObjects

            SET OffsetX = @OffsetX,
                OffsetY = @OffsetY,
                LabelOffsetX = @LabelOffsetX,
                LabelOffsetY = @LabelOffsetY,
                TooltipOffsetX = @TooltipOffsetX,
                TooltipOffsetY = @TooltipOffsetY,
                LabelVisibility = @LabelVisibility,
                LabelColor = @LabelColor,
                TooltipResizePercentage = @TooltipResizePercentage,
                Visible = 1

             WHERE CorridorObjectID = @CorridorObjectID";
        return dbMan.ExecuteNonQueryWithPrepare(strQuery);

    }

    /// <summary>
    /// Sets the start and end coordinates of every arc of one path on one corridor back to 0.
    /// GetArcsInDistinctArc treats all-zero x coordinates as "not positioned" and keeps those arcs,
    /// so after a reset they are listed again.
    /// </summary>
    [WebMethod(Description = "Reset all path's configurations")]
    public bool ResetPath(int CorridorObjectID, int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID, SqlDbType.Int);
        dbMan.AddParameter("@CorridorID", CorridorID, SqlDbType.Int);

        string strQuery = @"
            UPDATE UI_CorridorConfigurations

            SET xStart = 0,
                yStart = 0,
                xEnd = 0,
                yEnd = 0
             WHERE CorridorObjectID = @CorridorObjectID AND CorridorID = @CorridorID";
        return dbMan.ExecuteNonQueryWithPrepare(strQuery);

    }
    #endregion

    #region Get History Data
    /// <summary>
    /// Returns the message images a sign showed in the history window: the sign's Guid is read from
    /// the default database, then D_VMS_HISTORY rows on GartatroDb are filtered by that Guid and
    /// the dates.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the vms message at a date to display on the map when the history mode is active")]
    public DataTable getVMSMessageSigntHistory(int ObjectID, string from, string to)
    {
        #region Get VMS Guid

        DbManager dbManInit = new DbManager();
        dbManInit.CommandType = System.Data.CommandType.Text;

        dbManInit.AddParameter("@ObjectID", ObjectID, SqlDbType.Int);
        // The dates are only registered on the first manager when given, so a null bound never
        // reaches .Length.
        if (from != null) dbManInit.AddParameter("@from", from, SqlDbType.NVarChar, from.Length);
        if (to != null) dbManInit.AddParameter("@to", to, SqlDbType.NVarChar, to.Length);

        string strQueryInit = "SELECT Guid FROM VariableMessageSigns WHERE VariableMessageSignID = @ObjectID";

        DataTable dtResultInit = dbManInit.ExecuteQueryWithPrepare(strQueryInit);

        string strQuery = "";
        string strGUID = "";


        // Builds the IN list by hand, skipping a Guid already contained in the text: rows A and B
        // give ",'A','B'".
        foreach (DataRow dr in dtResultInit.Rows)
        {
            if ((strGUID.IndexOf(dr["Guid"].ToString())) < 0)
            {
                strGUID = strGUID + ",'" + dr["Guid"].ToString() + "'";
            }
        }

        // Drops the leading comma, giving "'A','B'". No matching sign leaves the string empty, and
        // Remove then throws ArgumentOutOfRangeException.
        strGUID = strGUID.Remove(0, 1);
        #endregion

        #region Get VMS Base64Image

        // Built with the GartatroDb connection string read directly from configuration, the same
        // value held in m_strConnString.
        DbManager dbMan = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbMan.CommandType = CommandType.Text;

        strQuery = @"
            SELECT I.base64Image as MessageSign
            FROM D_VMS_HISTORY H
            INNER JOIN S_VMS_PANELS P ON H.panelId = P.panelId
            INNER JOIN D_VMS_PANELS_IMAGES I ON H.imageId = I.imageId
            WHERE P.GUID in (" + strGUID + @")  
            AND H.statusType=2 
        ";

        DateTime? dtFrom = null;
        DateTime? dtTo = null;
        if (from != null) dtFrom = DateTime.Parse(from);
        if (to != null) dtTo = DateTime.Parse(to);

        // With no dates, every stored status-2 history row of the sign is returned.
        if (dtFrom.HasValue || dtTo.HasValue)
        {
            // Only a start date: rows whose validFrom..validTo window contains that instant.
            if (dtFrom.HasValue && !dtTo.HasValue)
            {
                strQuery += @"AND @dtFrom between H.validFrom AND H.validTo
                    ";
                dbMan.AddParameter("@dtFrom", dtFrom, SqlDbType.DateTime);
            }
            else if (!dtFrom.HasValue && dtTo.HasValue)
            {
                // Only an end date: rows whose window contains the end instant.
                strQuery += @"AND @dtTo between H.validFrom AND H.validTo
                    ";
                dbMan.AddParameter("@dtTo", dtTo, SqlDbType.DateTime);
            }
            else if (dtFrom.HasValue && dtTo.HasValue)
            {
                // Both dates: rows whose window contains either endpoint. A history entry that
                // begins after from and ends before to contains neither instant and is not
                // returned.
                strQuery += @"AND (@dtFrom between H.validFrom AND H.validTo
                              OR
                              @dtTo between H.validFrom AND H.validTo)
                    ";
                dbMan.AddParameter("@dtFrom", dtFrom, SqlDbType.DateTime);
                dbMan.AddParameter("@dtTo", dtTo, SqlDbType.DateTime);
            }
        }


        #endregion
        return dbMan.ExecuteQueryWithPrepare(strQuery);

    }

    #endregion

    #region Get Events

    /// <summary>
    /// Creates a row with dt's schema and copies dr's values into it by column index; the new row
    /// is not added to dt, so a caller must call dt.Rows.Add. dt needs at least as many columns as
    /// dr, with compatible types at each index.
    /// </summary>
    private DataRow CopyDataRow(DataRow dr, DataTable dt)
    {
        DataRow drNew = dt.NewRow();

        // Copying by position rather than by name means the two tables' columns must be in the
        // same order.
        for (int i = 0; i < dr.ItemArray.Count(); i++)
        {
            drNew[i] = dr[i];
        }

        return drNew;
    }

    /// <summary>
    /// Returns the active, non-archived road events for the arcs matching a vendor arc code, each
    /// with translated type names, location text and lane mask, limited either to events starting
    /// before mapDate or to those starting within the planning interval from now.
    /// </summary>
    [WebMethod(Description = "Corridor View - Get Events")]
    public DataTable GetEvents(String mapDate, string language, string ArcID)
    {

        DbManager dbMap = new DbManager();
        dbMap.CommandType = CommandType.Text;

        // Events live in GartatroDb, while the planning interval is read through dbMap on the
        // default connection.
        DbManager dbMgr = new DbManager(
            System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbMgr.CommandType = CommandType.Text;

        // ArcID must be non-null because its length sets the size; this parameter stays on dbMgr
        // and is sent again with the event query below.
        dbMgr.AddParameter("@ArcID", ArcID, SqlDbType.NVarChar, ArcID.Length);

        string mapStrQuery = "SELECT ID_ARC FROM S_ARC WHERE id_arc_vendor = @ArcID";

        DataTable Arcs = new DataTable();

        Arcs = dbMgr.ExecuteQuery(mapStrQuery);

        string arcsIn = string.Empty;


        // With no matching arcs arcsIn stays empty and the arc filter is left out entirely, so
        // every active event is returned, not none.
        if (Arcs != null && Arcs.Rows.Count != 0)
        {
            arcsIn = "(";

            for (int i = 0; i < Arcs.Rows.Count; i++)
            {
                arcsIn += "'";
                arcsIn += Arcs.Rows[i]["ID_ARC"]?.ToString();
                arcsIn += "', ";
            }

            // Each id was written as 'id', with a comma and space after it; trimming the last two
            // characters and closing the bracket gives ('10', '11') for ids 10 and 11.
            arcsIn = arcsIn.Substring(0, arcsIn.Length - 2);
            arcsIn += ")";
        }

        // Default look-ahead of 604800 seconds, seven days, used when SystemParameters has no
        // MapEventPlanningInterval row.
        int planInterval = 604800;

        // A stored value replaces the default; Convert.ToInt32 throws if the stored text is not a
        // whole number.
        DataTable mapPlanEvt = dbMap.ExecuteQuery("SELECT ParamValue FROM SystemParameters WHERE ParamName = 'MapEventPlanningInterval'");

        if (mapPlanEvt != null && mapPlanEvt.Rows.Count > 0)
            planInterval = System.Convert.ToInt32(mapPlanEvt.Rows[0]["ParamValue"]);

        // Language codes are upper-cased to match languageCode in the translation joins; with size
        // 5, longer values are cut to five characters when sent.
        dbMgr.AddParameter("@LANG", language.ToUpperInvariant(), System.Data.SqlDbType.VarChar, 5);

        string mapWhereClause;

        // Upper limit for event start times: now on the web server's clock plus the interval, for
        // example now plus seven days with the default.
        DateTime now = DateTime.Now;
        now = now.AddSeconds((double)planInterval);
        dbMgr.AddParameter("@PLANINTERVAL", now, SqlDbType.DateTime);

        mapWhereClause = "";
        // With a map date, events starting before it are returned regardless of the planning
        // interval; @PLANINTERVAL is bound but unused in that case.
        if (!String.IsNullOrEmpty(mapDate))
        {
            dbMgr.AddParameter("@MAPDATE", mapDate, SqlDbType.NVarChar, mapDate.Length);
            mapWhereClause = mapWhereClause + " AND EVI.startTime < @MAPDATE ";
        }
        else
        {
            // Without a map date, events already started and those starting up to the planning
            // limit are included.
            mapWhereClause += @" AND EVI.startTime <= @PLANINTERVAL ";
        }

        // The instance joined is notValidEventInstanceId when set, otherwise the event's own
        // instance. "scheduled" and "planned" are 1 only when the start is more than one minute
        // after the server's current time. The arc condition, when present, is written before the
        // archive tests so the WHERE clause stays valid either way.
        string planStrQuery = @"

            SELECT 
                EV.eventCode,
                EVI.arcId,
				TYP.description eventDescription,
				STYP.description as eventSubtypeDescription,
                EV.inputTime, 
                EV.readonly,
                EVI.eventInstanceId,
                EVI.eventTypeId,
                EVI.eventSubtypeId,
                EVI.valid,
                EVI.status,
                EVI.source,
                EVI.x, EVI.y, EVI.srs,
                case when (U.RealName is null) then '' else U.RealName end as userName,
                EVI.startTime, EVI.stopTime, EVI.updateTime,
				EVI.validFrom, EVI.validTo,
                case when (DATEDIFF(minute,getdate(),EVI.startTime) > 1) then 1 else 0 end as scheduled,
                dbo.fnGetEventLocationDescription(EVI.eventInstanceId, EVI.locationType) as road_name,
                EVI.severity,
				case when (DATEDIFF(minute,getdate(),EVI.startTime) > 1) then 1 else 0 end as planned,
                TM.iconName AS itype,
                TR1.translation as typeDescr,
                TR2.translation as subtypeDescr,
				EVI.arcId as ArcID,
                ISNULL(DEEP.lanesBitmask, '') AS lanesBitmask 
            FROM D_EVT_EVENT EV
            JOIN D_EVT_EVENTINSTANCE EVI 
                ON (EVI.eventInstanceId = (
                    CASE 
                        WHEN not EV.notValidEventInstanceId is null then EV.notValidEventInstanceId
                        ELSE EV.eventInstanceId 
                    END))
            JOIN S_EVTDD_TYPEMAPPING TM ON (EVI.eventTypeId = TM.eventTypeId AND EVI.eventSubtypeId = TM.eventSubtypeId)
            JOIN S_EVTDD_TYPES TYP ON (TYP.eventTypeId = EVI.eventTypeId)
            JOIN S_EVTDD_SUBTYPES STYP ON (STYP.eventSubtypeId = EVI.eventSubtypeId)
            LEFT JOIN S_EVTDD_TRANSLATIONS TR1 ON (TR1.nameId = TYP.nameId and TR1.languageCode=@LANG)
            LEFT JOIN S_EVTDD_TRANSLATIONS TR2 ON (TR2.nameId = STYP.nameId and TR2.languageCode=@LANG)
            LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (EVI.arcId = N.id_arc)
            LEFT JOIN WG_USERS U ON (EVI.creatorUserId = U.UserId) 
            LEFT OUTER JOIN D_EVT_EVENTINSTANCE_PARAMETERS DEEP ON EVI.eventInstanceId = DEEP.eventInstanceId 
            WHERE " + (String.IsNullOrEmpty(arcsIn) ? ""
            : "EVI.arcId IN " + arcsIn + " AND") + @" EV.archived = 0 AND EVI.archived = 0 AND EVI.status = 'A'
                " + mapWhereClause;

        return dbMgr.ExecuteQuery(planStrQuery);
    }
    #endregion

    #region Get Distinct Arcs
    /// <summary>
    /// Thin wrapper over SP_GetDistinctArcs that returns its result table unchanged.
    /// </summary>
    [WebMethod(Description = "Get list of distinct arcs from objectID")]
    public DataTable LoadDistinctArcs(int corridorID, int corridorObjectID)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorID", corridorID);
        dbManager.AddParameter("@CorridorObjectID", corridorObjectID);

        return dbManager.ExecuteQuery("SP_GetDistinctArcs");
    }

    /// <summary>
    /// Wrapper over SP_GetArcsFromConfiguration for one distinct configuration;
    /// GetArcsInDistinctArc reads similar data with inline SQL.
    /// </summary>
    [WebMethod(Description = "Get list of arcs from DistinctConfigurationID")]
    public DataTable LoadArcs(int DistinctConfigurationID)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@DistinctConfigurationID", DistinctConfigurationID);

        return dbManager.ExecuteQuery("SP_GetArcsFromConfiguration");
    }


    /// <summary>
    /// Wrapper over SP_GetArcDistinctAttributes; the arc id is passed as a string here, while
    /// SetArcTurnPoint and SetArcCollapsed take it as an int.
    /// </summary>
    [WebMethod(Description = "Get attributes of distinct arcs")]
    public DataTable GetArcDistinctAttributes(string ArcID, int corridorObjectID, int corridorID)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@ArcID", ArcID);
        dbManager.AddParameter("@CorridorObjectID", corridorObjectID);
        dbManager.AddParameter("@CorridorID", corridorID);

        return dbManager.ExecuteQuery("SP_GetArcDistinctAttributes");
    }

    /// <summary>
    /// Wrapper over SP_ArcsListFromPath run on GartatroDb.
    /// </summary>
    [WebMethod(Description = "Get list of distinct arcs from path")]
    public DataTable GetArcsListFromPath(int pathID)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.AddParameter("@PathID", pathID);

        return dbManager.ExecuteQuery("SP_ArcsListFromPath");
    }
    /// <summary>
    /// Wrapper over SP_GetArcsStatusFromPath on GartatroDb; TableName is meant to be one of the
    /// names from GetTablesList and NegativeOffset the matching value from GetTableNegativeOffset.
    /// </summary>
    [WebMethod(Description = "Get list of arcs status")]
    public DataTable GetArcStatus(string PathIDList, string TableName, DateTime Interval, int NegativeOffset)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.AddParameter("@PathIDList", PathIDList);
        dbManager.AddParameter("@TableName", TableName);
        dbManager.AddParameter("@Interval", Interval);
        dbManager.AddParameter("@NegativeOffset", NegativeOffset);

        return dbManager.ExecuteQuery("SP_GetArcsStatusFromPath");
    }

    /// <summary>
    /// Wrapper over SP_GetStatusColors on the default connection, with no parameters.
    /// </summary>
    [WebMethod(Description = "Get list of colors and ranges")]
    public DataTable GetStatusColors()
    {
        DbManager dbManager = new DbManager();

        return dbManager.ExecuteQuery("SP_GetStatusColors");
    }

    [WebMethod(Description = "Remove unused arcs")]
    public DataTable RemoveUnusedArcs(string[] ArcsID, int CorridorID)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        string arcsIn = "";

        // A null array throws here; an empty array is sent as "0" instead of an empty list.
        if (ArcsID.Length > 0)
        {
            for (int i = 0; i < ArcsID.Length; i++)
            {
                // Empty entries are skipped: {"a", "", "b"} becomes "'a','b'". An array holding
                // only empty strings sends "" rather than "0".
                if (ArcsID[i] != "")
                {
                    if (arcsIn == "")
                    {
                        arcsIn = "'" + ArcsID[i].ToString() + "'";
                    }
                    else
                    {
                        arcsIn = arcsIn + "," + "'" + ArcsID[i].ToString() + "'";
                    }
                }
            }
        }
        else
        {
            arcsIn = "0";
        }

        // The list travels as a single string value, not as separate SQL parameters.
        dbManager.AddParameter("@ArcsList", arcsIn);
        dbManager.AddParameter("@CorridorID", CorridorID);

        return dbManager.ExecuteQuery("SP_RemoveUnusedArcs");
    }

    /// <summary>
    /// Sends one arc's collapsed and turn-point flags and its drawn start and end coordinates to
    /// SP_UpdateCollapsedArc; it succeeds only when the procedure returns a positive Result.
    /// </summary>
    [WebMethod(Description = "Update collapsed arc")]
    public bool UpdateCollapsedArc(string ArcID, int corridorObjectID, int corridorID, bool Collapsed, float xStart, float yStart, float xEnd, float yEnd, bool TurnPoint)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@ArcID", ArcID);
        dbManager.AddParameter("@CorridorObjectID", corridorObjectID);
        dbManager.AddParameter("@CorridorID", corridorID);
        dbManager.AddParameter("@Collapsed", Collapsed);
        dbManager.AddParameter("@xStart", xStart);
        dbManager.AddParameter("@yStart", yStart);
        dbManager.AddParameter("@xEnd", xEnd);
        dbManager.AddParameter("@yEnd", yEnd);
        dbManager.AddParameter("@TurnPoint", TurnPoint);

        DataTable result = dbManager.ExecuteQuery("SP_UpdateCollapsedArc");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Asks SP_SaveAllPath, on the default connection, to save every path of the corridor, giving
    /// it the database name of the GartatroDb connection string.
    /// </summary>
    [WebMethod(Description = "Save all path objects")]
    public bool SaveAllPath(int corridorID)
    {
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
        SqlConnectionStringBuilder mysqlConnString = new SqlConnectionStringBuilder(connectionString);
        // InitialCatalog is the database named in the connection string ("Initial Catalog" or
        // "Database"); if neither is set it is an empty string, and that is what the procedure
        // receives.
        string utilDB = mysqlConnString.InitialCatalog;
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorID", corridorID);
        dbManager.AddParameter("@GartatroDB", utilDB);

        // Same Result convention as UpdatePath: only a positive integer in the first row's Result
        // column counts as success.
        DataTable result = dbManager.ExecuteQuery("SP_SaveAllPath");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Same setup as SaveAllPath, calling SP_FixPath for the corridor with the GartatroDb database
    /// name.
    /// </summary>
    [WebMethod(Description = "Fix all child path and recreate arcs order")]
    public bool FixPath(int corridorID)
    {
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
        SqlConnectionStringBuilder mysqlConnString = new SqlConnectionStringBuilder(connectionString);
        string utilDB = mysqlConnString.InitialCatalog;
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorID", corridorID);
        dbManager.AddParameter("@GartatroDB", utilDB);

        DataTable result = dbManager.ExecuteQuery("SP_FixPath");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Same setup as SaveAllPath, calling SP_CreateAllPath for the corridor with the GartatroDb
    /// database name.
    /// </summary>
    [WebMethod(Description = "Create all path objects")]
    public bool CreateAllPath(int corridorID)
    {
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
        SqlConnectionStringBuilder mysqlConnString = new SqlConnectionStringBuilder(connectionString);
        string utilDB = mysqlConnString.InitialCatalog;
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorID", corridorID);
        dbManager.AddParameter("@GartatroDB", utilDB);

        DataTable result = dbManager.ExecuteQuery("SP_CreateAllPath");

        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Runs SP_CleanDistinctArcs for a corridor on the OmniaDb connection; success needs a positive
    /// Result.
    /// </summary>
    [WebMethod(Description = "Insert new street name")]
    public bool CleanDistinctArcs(int CorridorID)
    {
        // The connection comes from the OmniaDb entry; if no such entry exists, the indexer
        // returns null and reading ConnectionString throws.
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);

        dbManager.AddParameter("@CorridorID", CorridorID);

        DataTable result = dbManager.ExecuteQuery("SP_CleanDistinctArcs");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Inserts or updates one distinct arc row through SP_AddUpdateDistinctArc on OmniaDb; the
    /// arguments go across untyped and DbManager chooses how to bind them.
    /// </summary>
    [WebMethod(Description = "Insert new street name")]
    public bool InsertUpdateDistinctArc(string ArcID, int ProgressID, string StreetName, float Length, int PositiveLanes, int CorridorID, int CorridorObjectID, bool Collapsed, bool TurnPoint)
    {
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);

        dbManager.AddParameter("@ArcID", ArcID);
        dbManager.AddParameter("@ProgressID", ProgressID);
        dbManager.AddParameter("@StreetName", StreetName);
        dbManager.AddParameter("@Length", Length);
        dbManager.AddParameter("@PositiveLanes", PositiveLanes);
        dbManager.AddParameter("@CorridorID", CorridorID);
        dbManager.AddParameter("@CorridorObjectID", CorridorObjectID);
        dbManager.AddParameter("@Collapsed", Collapsed);
        dbManager.AddParameter("@TurnPoint", TurnPoint);

        DataTable result = dbManager.ExecuteQuery("SP_AddUpdateDistinctArc");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Accepts only names made of ASCII letters, digits, underscore, dot and square brackets:
    /// "dbo.[Arc_5]" passes, while "a b", "a;b", "a--" and null or empty fail.
    /// </summary>
    private static bool IsSqlIdentifier(string name)
    {
        return !String.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[A-Za-z0-9_\.\[\]]+$");
    }

    /// <summary>
    /// Returns the newest value of one column for an arc, either from a chosen table before the
    /// current time or from D_HIS_ARC_PSSN_5 before a given instant; it returns null when the names
    /// fail validation.
    /// </summary>
    [WebMethod(Description = "Corridor View - Get the measure value for the selected arc")]
    public DataTable GetColorForArcForMeasure(string ArcID, string tableName, string columnName, string maxDateTime)
    {
        DbManager dbMan = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@ArcID", ArcID, SqlDbType.NVarChar, ArcID.Length);

        DateTime? dtMaxDateTime = null;
        string sDateString = string.Empty;
        // A null maxDateTime means "now"; otherwise the text is parsed with the server culture and
        // throws FormatException if it cannot be read.
        if (maxDateTime != null)
        {
            dtMaxDateTime = DateTime.Parse(maxDateTime);
            // Quoting each separator keeps them literal, so the current culture's date and time
            // separators cannot change the text SQL Server reads.
            sDateString = dtMaxDateTime.Value.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fff'Z'");
        }

        // Column and table names are written into the SQL text, so they are checked first. The
        // table name is only checked when it will be used, since the history branch reads a fixed
        // table.
        if (!IsSqlIdentifier(columnName) || (!dtMaxDateTime.HasValue && !IsSqlIdentifier(tableName)))
            return null;

        string strQuery = string.Empty;
        if (!dtMaxDateTime.HasValue)
        {
            // Live mode: newest row for the arc dated before the database server's current time.
            strQuery = "SELECT TOP 1 " + columnName + " as MeasureValue FROM " + tableName + " WHERE ID_ARC = @ArcID AND date < GETDATE() ORDER BY date DESC";
        }
        else
        {
            // History mode: the trailing Z is removed so SQL Server reads a plain date-time
            // literal with milliseconds, and the newest row before that instant is returned.
            strQuery = "SELECT TOP 1 " + columnName + " as MeasureValue FROM D_HIS_ARC_PSSN_5 WHERE ID_ARC = @ArcID AND date < '" + sDateString.Replace("Z", "") + "' ORDER BY date DESC";
        }

        return dbMan.ExecuteQuery(strQuery);
    }
    #endregion
    #region Get associations

    /// <summary>
    /// Maps each placement of a corridor to its device GUID using the same type-to-table choice as
    /// GetObjectsForSection; other types, such as paths, get a NULL GUID.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the association between CorridorObjectID and its relative GUID")]
    public DataTable GetAssociationGUID(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID, System.Data.SqlDbType.Int);

        string strQuery = @"
            SELECT
	            UICO.CorridorObjectID,
	            CASE
		            WHEN UICO.ObjectTypeID = 3 THEN (SELECT C.GUID FROM Controllers C WHERE C.ControllerID=UICO.ObjectID)
		            WHEN UICO.ObjectTypeID = 12 THEN (SELECT DU.GUID FROM DetectionUnits DU WHERE DU.DetectionUnitID=UICO.ObjectID)
		            WHEN UICO.ObjectTypeID = 16 THEN (SELECT C.GUID FROM Cameras C WHERE C.CameraID=UICO.ObjectID)
		            WHEN UICO.ObjectTypeID = 15 THEN (SELECT VMS.GUID FROM VariableMessageSigns VMS WHERE VMS.VariableMessageSignID=UICO.ObjectID)
		            WHEN UICO.ObjectTypeID = 23 THEN (SELECT ES.GUID FROM EnvironmentSensors ES WHERE ES.EnvironmentSensorID=UICO.ObjectID)
		            WHEN UICO.ObjectTypeID = 24 THEN (SELECT LPR.GUID FROM LprUnits LPR WHERE LPR.LprUnitID=UICO.ObjectID)
	            END as GUID
            FROM
	            UI_CorridorObjects UICO

            WHERE
	            CorridorID = @CorridorID
        ";

        return dbMan.ExecuteQueryWithPrepare(strQuery);
    }

    /// <summary>
    /// Sets one arc configuration's collapsed flag through SP_SetCollapsed; only a positive Result
    /// counts as success.
    /// </summary>
    [WebMethod(Description = "Set arc collapsed")]
    public bool SetCollapsed(int ConfigurationID, bool Collapsed)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@ConfigurationID", ConfigurationID);
        dbManager.AddParameter("@Collapsed", Collapsed);

        DataTable result = dbManager.ExecuteQuery("SP_SetCollapsed");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Sets one arc configuration's turn-point flag through SP_SetTurnPoint with the same Result
    /// convention.
    /// </summary>
    [WebMethod(Description = "Set arc turn point property")]
    public bool SetTurnPoint(int ConfigurationID, bool TurnPoint)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@ConfigurationID", ConfigurationID);
        dbManager.AddParameter("@TurnPoint", TurnPoint);

        DataTable result = dbManager.ExecuteQuery("SP_SetTurnPoint");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Runs SP_SetTurnCommonArcs for the whole corridor; success needs a positive Result.
    /// </summary>
    [WebMethod(Description = "Set common arcs as turn")]
    public bool SetTurnCommonArcs(int CorridorID)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorID", CorridorID);

        DataTable result = dbManager.ExecuteQuery("SP_SetTurnCommonArcs");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    [WebMethod(Description = "Set auxiliary paths arcs collapsed when common")]
    public bool SetCollapsedCommon(int CorridorID)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@corridorID", CorridorID);

        DataTable result = dbManager.ExecuteQuery("SP_AuxiliaryPathCommonArcs");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Returns one row per distinct street section of each visible path, with the summed length of
    /// its non-collapsed arcs and the path's ShowRoadNames, Auxiliary and AuxiliaryType settings.
    /// </summary>
    [WebMethod(Description = "Corridor View - Get the list of distinct arcs and paths")]
    public DataTable GetDistinctArcsForView(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@corridorID", CorridorID, System.Data.SqlDbType.Int);

        // Position numbers rows by DistinctConfigurationID, but the result is sorted by Auxiliary,
        // so Position does not follow row order. Unset Auxiliary becomes '', which sorts first, so
        // non-auxiliary paths come before auxiliary ones. ShowRoadNames is 1 for 'true' in any
        // letter case, 0 for other values and NULL when unset.
        string strQuery = @"
            SELECT
                ROW_NUMBER() OVER(ORDER BY D.DistinctConfigurationID) AS Position,
	            D.DistinctConfigurationID,
	            D.StreetName,
	            C.CorridorObjectID,
	            SUM(C.[Length]) AS TotalLength,
                O.ObjectID,
				(SELECT 
					CASE 
						WHEN LOWER(ParameterValue) = 'true' THEN 1
						ELSE 0
					END FROM CorridorObjectParameters WHERE CorridorObjectParameters.CorridorObjectID = O.CorridorObjectID AND ParameterName = 'ShowRoadNames') AS ShowRoadNames,
	            ISNULL((SELECT 
		            ParameterValue FROM CorridorObjectParameters WHERE CorridorObjectParameters.CorridorObjectID = O.CorridorObjectID AND ParameterName = 'Auxiliary'), '') AS Auxiliary,
	            ISNULL((SELECT 
		            ParameterValue FROM CorridorObjectParameters WHERE CorridorObjectParameters.CorridorObjectID = O.CorridorObjectID AND ParameterName = 'AuxiliaryType'), '') AS AuxiliaryType 
            FROM
	            UI_CorridorDistinctConfiguration D INNER JOIN
	            UI_CorridorConfigurations C ON D.DistinctConfigurationID = C.DistinctConfigurationID INNER JOIN
                UI_CorridorObjects O ON C.CorridorObjectID = O.CorridorObjectID
            WHERE
	            C.CorridorID = @corridorID AND
	            C.Collapsed = 0 AND
                O.Visible = 1 
            GROUP BY
	            D.DistinctConfigurationID,
	            C.CorridorObjectID,
	            D.StreetName,
                O.ObjectID,
				O.CorridorObjectID 
            ORDER BY
                Auxiliary
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Lists the collapsed arcs of the corridor's visible paths in ProgressID order, the
    /// counterpart of the non-collapsed rows summed by GetDistinctArcsForView.
    /// </summary>
    [WebMethod(Description = "Corridor View - Get the list of distinct arcs and paths")]
    public DataTable GetCollapsedArcs(int CorridorID)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@corridorID", CorridorID, System.Data.SqlDbType.Int);

        string strQuery = @"
            SELECT
	            D.DistinctConfigurationID,
	            D.StreetName,
	            ArcID,
                C.ProgressID,
                C.[Length],
                C.ConfigurationID,
                C.ArcIDToShow,
                C.Fixed,
                C.CorridorObjectID 
            FROM
	            UI_CorridorDistinctConfiguration D INNER JOIN
	            UI_CorridorConfigurations C ON D.DistinctConfigurationID = C.DistinctConfigurationID INNER JOIN
                UI_CorridorObjects O ON C.CorridorObjectID = O.CorridorObjectID
            WHERE
	            C.CorridorID = @corridorID AND
	            C.Collapsed = 1 AND
                O.Visible = 1 
            ORDER BY
                C.ProgressID
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Lists the non-collapsed arcs of one distinct configuration in ProgressID order, with
    /// coordinates and turn flags for drawing.
    /// </summary>
    [WebMethod(Description = "Corridor View - Get the list of arcs in a distinct arc")]
    public DataTable GetArcsInDistinctArc(int DistinctConfigurationID, bool Auxiliary, string EntryTurn)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@distinctConfigurationID", DistinctConfigurationID, System.Data.SqlDbType.Int);

        // An arc is dropped when its start and end x are equal, unless both are 0, which marks an
        // arc not yet positioned: x 3→7 is kept, 5→5 is dropped, 0→0 is kept. Only x is compared,
        // so a purely vertical arc with equal x values is dropped too.
        string strQuery = @"
            SELECT
	            C.ConfigurationID,
	            C.ArcID,
	            C.[Length],
	            C.PositiveLanes,
                C.xStart,
                C.yStart,
                C.xEnd,
                C.yEnd,
                C.TurnPoint,
                C.ProgressID,
                C.TurnCommon,
                C.TurnCommonParent,
                C.ArcIDToShow 
            FROM
	            UI_CorridorConfigurations C
            WHERE
	            C.DistinctConfigurationID = @distinctConfigurationID AND
                C.Collapsed = 0 AND 
                ((C.xStart <> C.xEnd) OR (C.xStart = 0 AND C.xEnd = 0)) 
            ORDER BY
	            C.ProgressID
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Returns the N_NetworkParameters rows for the four arc data table settings, which callers
    /// pass as TableName to GetArcStatus and GetTableNegativeOffset.
    /// </summary>
    [WebMethod(Description = "Get tables list")]
    public DataTable GetTablesList()
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        string strQuery = @"
            select * from N_NetworkParameters
                WHERE ParamName IN (
                'ArcAsnTable',
                'ArcMeasTable',
                'ArcObsTable',
                'ArcPredTableShortTerm')
            ";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Reads the negative offset stored for one arc table; the setting name is the table parameter
    /// name with "NegativeOffset" appended.
    /// </summary>
    [WebMethod(Description = "Get negative offset")]
    public DataTable GetTableNegativeOffset(string TableName)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        // "ArcMeasTable" looks up "ArcMeasTableNegativeOffset"; a null TableName concatenates as
        // empty and looks up plain "NegativeOffset".
        dbMan.AddParameter("@ParamName", TableName + "NegativeOffset");

        string strQuery = @"select ParamValue from N_NetworkParameters WHERE ParamName = @ParamName";

        return dbMan.ExecuteQuery(strQuery);
    }

    /// <summary>
    /// Reads the PathMinScale system parameter, defaulting to 0 when the row is missing or no table
    /// comes back.
    /// </summary>
    [WebMethod(Description = "Get path min scale value for corridor view")]
    public int GetPathMinScale()
    {
        int pathMinScale = 0;

        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        DataTable paramScale = new DataTable();

        paramScale = dbMan.ExecuteQuery(@"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = 'PathMinScale'
        ");

        // With several rows the last one wins; a NULL ParamValue makes Convert.ToInt32 throw
        // InvalidCastException, and non-numeric text throws FormatException.
        if (paramScale != null)
        {
            for (int i = 0; i < paramScale.Rows.Count; i++)
            {
                pathMinScale = Convert.ToInt32(paramScale.Rows[i]["ParamValue"]);
            }
        }

        return pathMinScale;
    }

    /// <summary>
    /// Reads PathMaxScale the same way as GetPathMinScale, with a default of 10.
    /// </summary>
    [WebMethod(Description = "Get path max scale value for corridor view")]
    public int GetPathMaxScale()
    {
        int pathMaxScale = 10;

        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        DataTable paramScale = new DataTable();

        paramScale = dbMan.ExecuteQuery(@"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = 'PathMaxScale'
        ");

        if (paramScale != null)
        {
            for (int i = 0; i < paramScale.Rows.Count; i++)
            {
                pathMaxScale = Convert.ToInt32(paramScale.Rows[i]["ParamValue"]);
            }
        }

        return pathMaxScale;
    }

    /// <summary>
    /// Stores a corridor's path scale through SP_SetPathScale; success needs a positive Result.
    /// GetCorridorDetails reads the stored PathScale back.
    /// </summary>
    [WebMethod(Description = "Set path scale")]
    public bool SetPathScale(int CorridorID, int Value)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorID", CorridorID);
        dbManager.AddParameter("@Value", Value);


        DataTable result = dbManager.ExecuteQuery("SP_SetPathScale");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    /// <summary>
    /// Gives every placement of the device (object id and type) on the corridor the ProgressID
    /// Count, which orders objects along the corridor.
    /// </summary>
    [WebMethod(Description = "Corridor View - Retrieve the list of the object for the specified Corridor")]
    public bool SetProgressIDForObjectsByCorridor(int CorridorID, int ObjectTypeID, int ObjectID, int Count)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorID", CorridorID);
        dbMan.AddParameter("@CorridorObjectID", ObjectTypeID);
        dbMan.AddParameter("@ObjectID", ObjectID);
        dbMan.AddParameter("@Count", Count);

        // All four values are ints, so they go into the SQL as digits; the statement runs through
        // ExecuteNonQuery without preparing.
        string strQuery = @"UPDATE UI_CorridorObjects SET ProgressID = " + Count.ToString() + " where CorridorID = " + CorridorID.ToString() + " AND ObjectID = "+ ObjectID.ToString() + " AND ObjectTypeID = " + ObjectTypeID.ToString();
        return dbMan.ExecuteNonQuery(strQuery);
    }

    /// <summary>
    /// Writes IsTurnPoint as the TurnPoint value for one arc of one path, with the ints written
    /// directly into the statement text.
    /// </summary>
    [WebMethod(Description = "Corridor View - Set/unset arc as turn point")]
    public bool SetArcTurnPoint(int CorridorObjectID, int ArcID, int IsTurnPoint)
    {
        DbManager dbMan = new DbManager();
        dbMan.CommandType = CommandType.Text;

        dbMan.AddParameter("@CorridorObjectID", CorridorObjectID);
        dbMan.AddParameter("@ArcID", ArcID);
        dbMan.AddParameter("@IsTurnPoint", IsTurnPoint);

        string strQuery = @"UPDATE UI_CorridorConfigurations SET TurnPoint = " + IsTurnPoint.ToString() + " where CorridorObjectID = " + CorridorObjectID.ToString() + " AND ArcID = " + ArcID.ToString();
        return dbMan.ExecuteNonQuery(strQuery);
    }

    /// <summary>
    /// Sets the collapsed state of one arc of one path through SP_SetCollapsedArc; success needs a
    /// positive Result.
    /// </summary>
    [WebMethod(Description = "Corridor View - Set/unset arc as collapsed")]
    public bool SetArcCollapsed(int CorridorObjectID, int ArcID, int IsCollapsed)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@CorridorObjectID", CorridorObjectID);
        dbManager.AddParameter("@ArcID", ArcID);
        dbManager.AddParameter("@IsCollapsed", IsCollapsed);

        DataTable result = dbManager.ExecuteQuery("SP_SetCollapsedArc");
        int retValue = 0;
        if (result != null)
        {
            if (result.Rows.Count > 0)
            {
                try
                {
                    retValue = int.Parse(result.Rows[0]["Result"].ToString());
                }
                catch
                {
                }
            }
        }
        return retValue > 0;
    }

    #endregion

    #region GetChildPaths
    /// <summary>
    /// Returns the path hierarchy, with groups and child paths, from SP_GetPathHierarchy on
    /// GartatroDb.
    /// </summary>
    [WebMethod(Description = "Get list of child paths (groups and hierarchy)")]
    public DataTable GetChildPaths(int PathID)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.AddParameter("@PathID", PathID);

        return dbManager.ExecuteQuery("SP_GetPathHierarchy");
    }
    #endregion

    /// <summary>
    /// Read once, when the class is first used; a missing GartatroDb entry makes the initializer
    /// throw, and no method of the class can run after that.
    /// </summary>
    private static string m_strConnString = ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
}
