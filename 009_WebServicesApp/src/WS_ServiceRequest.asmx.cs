/*
 * Exposes SOAP web methods that read service-request data from a SQL database and return it as
 * DataTables. Every method builds a SQL text string, hands it to a new DbManager set to
 * CommandType.Text, and returns what ExecuteQuery gives back. GetDetails and GetGrid build one
 * large WITH query through CreateQueryToGetGrid. That method asks the private GetColumns overload
 * for each business unit's visible parameters, puts the SRLocalization CTE from
 * CreateQueryToGetSRLocalization first, and then full-outer-joins one ATOP CTE per unit.
 * GetMapData looks up parameter and business-unit IDs before building its query, and quoted text
 * values pass through EscapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Web.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

/// <summary>
/// Holds no fields, so calls share no state; each method opens its own DbManager.
/// </summary>
[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_ServiceRequest : System.Web.Services.WebService {
    #region WEB METHODS

    [WebMethod]
    public DataTable GetServiceRequestsBy(string serviceRequestGroupID)
    {
        // The group ID is quoted and escaped, so a single quote in it is doubled rather than
        // ending the literal. The inner join drops requests whose business unit has no row in
        // D_ServiceRequestBusinessUnits.
        string query = $@"SELECT SX.ServiceRequestID,SX.ServiceRequestBusinessUnitID,DX.BusinessUnitName,DX.BusinessUnitLabel FROM D_ServiceRequests SX
                    INNER JOIN D_ServiceRequestBusinessUnits  DX ON SX.ServiceRequestBusinessUnitID = DX.ServiceRequestBusinessUnitID
                    WHERE ServiceRequestGroupID='{EscapeSqlLiteral(serviceRequestGroupID)}'";

        DbManager manager = new DbManager();
        // The query is raw SQL text, so CommandType is set to Text before ExecuteQuery runs it.
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    [WebMethod]
    public DataTable GetAllBusinessUnit()
    {
        // GetGrid passes these rows to CreateQueryToGetGrid, which reads
        // ServiceRequestBusinessUnitID from each of them.
        string query = @"SELECT * FROM D_ServiceRequestBusinessUnits";

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    [WebMethod]
    public DataTable GetBusinessUnitBy(string businesUnitId)
    {
        int businessUnitIdValue;
        // The TryParse result is ignored, so non-numeric input such as "abc" leaves 0 and the
        // query filters on ID 0. The value is an int when concatenated, so it goes in unquoted.
        int.TryParse(businesUnitId, out businessUnitIdValue);
        string query = @"SELECT * FROM D_ServiceRequestBusinessUnits WHERE ServiceRequestBusinessUnitID=" + businessUnitIdValue;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Get columns to show in iframe
    /// </summary>
    /// <param name="presentationId">1 details 2 grid</param>
    [WebMethod]
    public DataTable GetColumns(int presentationId)
    {
        // The first SELECT returns the visible parameters for the presentation, with no
        // business-unit filter. UNION ALL then adds three fixed rows whose IDs are offsets from
        // the highest ServiceRequestParameterID. If that highest ID is 40, ObjectTypeName gets 41,
        // AssetTag gets 42 and ObjectDescription gets 43.
        string query = $@"
                    SELECT SX.ServiceRequestParameterID,DX.ParameterKey,SX.ParameterLabel,dx1.TypeName
                    FROM D_ServiceRequestUIParameters SX
                    INNER JOIN D_ServiceRequestParameters DX ON SX.ServiceRequestParameterID = DX.ServiceRequestParameterID
                    LEFT JOIN ParameterTypes DX1 ON DX.ParameterTypeID = DX1.ParameterTypeID
                    WHERE Visible = 1
                    AND SX.serviceRequestUIPresentationID = {presentationId.ToString().Trim()}UNION ALL
                    SELECT* FROM(VALUES
                    ((SELECT TOP 1 ServiceRequestParameterID FROM D_ServiceRequestUIParameters ORDER BY ServiceRequestParameterID DESC)+1, 'ObjectTypeName_label', 'ObjectTypeName', 'string'), 
                    ((SELECT TOP 1 ServiceRequestParameterID FROM D_ServiceRequestUIParameters ORDER BY ServiceRequestParameterID DESC)+3, 'ObjectDescription_label', 'ObjectDescription', 'string'),
                    ((SELECT TOP 1 ServiceRequestParameterID FROM D_ServiceRequestUIParameters ORDER BY ServiceRequestParameterID DESC)+2, 'AssetTag_label', 'AssetTag', 'string')) q(ServiceRequestParameterID, ParameterKey, ParameterLabel, TypeName)";

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Unlike the web method, this overload also filters by business unit and adds no fixed rows.
    /// CreateQueryToGetGrid uses its ServiceRequestParameterID and ParameterLabel columns to build
    /// one CTE per parameter.
    /// </summary>
    private DataTable GetColumns(int presentationId, int businessUnit)
    {
        string query = $"SELECT SX.ServiceRequestParameterID,DX.ParameterKey,SX.ParameterLabel,dx1.TypeName " +
            $" FROM D_ServiceRequestUIParameters SX " +
            $" INNER JOIN D_ServiceRequestParameters DX ON SX.ServiceRequestParameterID = DX.ServiceRequestParameterID " +
            $" LEFT JOIN ParameterTypes DX1 ON DX.ParameterTypeID = DX1.ParameterTypeID " +
            $" WHERE  Visible = 1 AND SX.ServiceRequestBusinessUnitID = {businessUnit} AND SX.serviceRequestUIPresentationID = {presentationId}";

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    [WebMethod]
    public DataTable GetDetails(string businessUnitID, string serviceRequestId)
    {
        // Only one business unit is looked up, so the grid query gets at most one A/ATOP pair.
        // gridId 1 selects the details presentation and leaves out the final CAT1 filter.
        DataTable businessUnitList = GetBusinessUnitBy(businessUnitID);
        string query = CreateQueryToGetGrid(businessUnitList, serviceRequestId, 1);

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    private DataTable GetParameterInfo(string parameterKey)
    {
        // Doubling quotes keeps the key inside its literal.
        string query = "Select * from D_ServiceRequestParameters where ParameterKey = '" + EscapeSqlLiteral(parameterKey) + "'";
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    [WebMethod]
    public DataTable GetGrid(int objectTypeId, int objectId, string serviceRequestId)
    {
        // All business units are passed, so the result joins one ATOP block per unit. gridId 2
        // selects the grid presentation and adds the final CAT1 filter. A negative objectTypeId or
        // objectId adds no filter on that column.
        DataTable businessUnitList = GetAllBusinessUnit();
        string query = CreateQueryToGetGrid(businessUnitList, serviceRequestId, 2, objectTypeId, objectId);

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    [WebMethod]
    public DataTable GetMapData()
    {
        // The query text comes from CreateQueryToGetDataMap, which runs its own lookups first.
        string query = CreateQueryToGetDataMap();

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Get all service requests without asset (where ObjectTypeID null and ObjectID null)
    /// </summary>
    [WebMethod]
    public DataTable GetServiceRequestsWithoutAsset()
    {
        // Each variable holds one parameter ID looked up by key. If a key has no row, its variable
        // is NULL, its inner join matches nothing, and the result is empty. All four joins are
        // inner, so a request missing any of the four values is left out. The long description has
        // NULL replaced by an empty string and each '<br />' turned into '. '.
        string query = @"
            DECLARE @latParamID int, @lonParamID int, @longDescParamID int, @shortDescParamID int

            SET @latParamID = (SELECT TOP(1)ServiceRequestParameterID FROM D_ServiceRequestParameters WHERE ParameterKey = 'LatitudeY')
            SET @lonParamID = (SELECT TOP(1)ServiceRequestParameterID FROM D_ServiceRequestParameters WHERE ParameterKey = 'LongitudeX')
            SET @shortDescParamID = (SELECT TOP(1)ServiceRequestParameterID FROM D_ServiceRequestParameters WHERE ParameterKey = 'ShortDescripton')
            SET @longDescParamID = (SELECT TOP(1)ServiceRequestParameterID FROM D_ServiceRequestParameters WHERE ParameterKey = 'LongDescription')

            SELECT 
	            SR.ServiceRequestID, 
	            SR.IncidentID, 
	            SR.ServiceRequestCreationDate, 
	            LAT.Value AS latY, 
	            LON.Value AS lonX, 
	            SD.Value AS shortDesc, 
	            REPLACE(CONVERT(varchar(max), ISNULL(LD.Value,'')), '<br />', '. ') AS longDesc,
				SD.Value AS ServiceRequestDescription,
				SR.StatusID AS ServiceRequestNotes,
				SRS.Color,
                SRS.Color AS ServiceRequestColor,
				SR.IncidentID AS ServiceRequestIncidentID,
				NULL AS ServiceRequestObjectTypeID
            FROM D_ServiceRequests SR
            INNER JOIN
			D_ServiceRequestStatus SRS ON SR.StatusID = SRS.StatusId
			INNER JOIN
            D_ServiceRequestParameterValues LAT ON SR.ServiceRequestID = LAT.ServiceRequestID AND LAT.ServiceRequestParameterID = @latParamID
            INNER JOIN
            D_ServiceRequestParameterValues LON ON SR.ServiceRequestID = LON.ServiceRequestID AND LON.ServiceRequestParameterID = @lonParamID
            INNER JOIN
            D_ServiceRequestParameterValues SD ON SR.ServiceRequestID = SD.ServiceRequestID AND SD.ServiceRequestParameterID = @shortDescParamID
            INNER JOIN
            D_ServiceRequestParameterValues LD ON SR.ServiceRequestID = LD.ServiceRequestID AND LD.ServiceRequestParameterID = @longDescParamID
            WHERE SR.ExternalDefectCategory = 'CAT1'
            AND   LAT.Value IS NOT NULL
            AND   LON.Value IS NOT NULL
            AND   SR.ObjectTypeID IS NULL
            AND   SR.ObjectID IS NULL
        ";

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(query);
    }

    private string CreateQueryToGetDataMap()
    {
        // GetParameterIdFrom and GetBusinessUnitIdFrom read Rows[0], so an unknown key or name
        // throws IndexOutOfRangeException before any query text is built.
        string LatitudeYParameterID = GetParameterIdFrom("LatitudeY");
        string LongitudeXParameterID = GetParameterIdFrom("LongitudeX");

        string businessUnitIdToManage = GetBusinessUnitIdFrom("EAMS");


        // The result has the shape WITH A1 (visible CAT1 requests of the resolved unit), A13
        // (latitude values), A14 (longitude values), ATOP<id> (A1 joined to both), then a final
        // SELECT.
        string queryString = "WITH ";
        string A1 = @"A1 AS (select  SX.ExternalDefectCategory, sx.ServiceRequestID , sx.ServiceRequestGroupID, DX.Severity, DX.Color FROM D_ServiceRequests SX
INNER JOIN D_ServiceRequestStatus DX 
ON SX.StatusID = DX.StatusId AND SX.ServiceRequestBusinessUnitID = DX.ServiceRequestBusinessUnitID 
WHERE DX.Visible = 1 AND SX.ExternalDefectCategory = 'CAT1' AND  SX.ServiceRequestBusinessUnitID = " + businessUnitIdToManage + "), \r\n";

        string A13 = @"A13 AS(select [Value] LatitudeY_label, ServiceRequestID FROM D_ServiceRequestParameterValues WHERE ServiceRequestParameterID = " + LatitudeYParameterID + "),A14 AS(select[Value] LongitudeX_label, ServiceRequestID FROM D_ServiceRequestParameterValues WHERE ServiceRequestParameterID = " + LongitudeXParameterID + "),";
        
        // The CTE name carries the unit ID, for example ATOP3 when the ID is 3. The final select
        // below builds the same name, so both must use businessUnitIdToManage.
        string QSelect = @"ATOP" + businessUnitIdToManage + @" AS( SELECT A1.ExternalDefectCategory, A1.ServiceRequestGroupID,A1.Severity, A1.Color  
,A13.LatitudeY_label 
,A14.LongitudeX_label 
";

        // Left joins keep requests that have no coordinates; their LatitudeY_label and
        // LongitudeX_label come back NULL.
        string QSelectFrom = @"FROM A1 LEFT JOIN A13 ON A1.ServiceRequestID = A13.ServiceRequestID 
LEFT JOIN A14 ON A1.ServiceRequestID = A14.ServiceRequestID)
";

        string select = "SELECT * FROM ATOP" + businessUnitIdToManage + "  WHERE ExternalDefectCategory = 'CAT1'";

        return (queryString + A1 + A13 + QSelect + QSelectFrom + select);
    }

    private string GetBusinessUnitIdFrom(string Name)
    {
        string query = " SELECT * FROM D_ServiceRequestBusinessUnits WHERE BusinessUnitName = '" + EscapeSqlLiteral(Name) + "'";
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        DataTable RelationsTable = manager.ExecuteQuery(query);
        // Only the first row is used. If several units share the name, whichever row comes first
        // wins.
        return RelationsTable.Rows[0]["ServiceRequestBusinessUnitID"].ToString();
    }

    private string GetParameterIdFrom(string parameterKey)
    {
        string query = " SELECT * FROM D_ServiceRequestParameters WHERE ParameterKey = '" + EscapeSqlLiteral(parameterKey) + "'";
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        DataTable RelationsTable = manager.ExecuteQuery(query);
        return RelationsTable.Rows[0]["ServiceRequestParameterID"].ToString();
    }

    private static string EscapeSqlLiteral(string value)
    {
        // Doubles single quotes, so a'b becomes a''b. Null stays null, and concatenating null adds
        // nothing, so the caller's literal becomes ''.
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns the body of a CTE named SRLocalization, with no leading WITH and ending in "),". It
    /// must come right after WITH so the A{q} CTEs that LEFT JOIN it can see it.
    /// </summary>
    private string CreateQueryToGetSRLocalization(int objectTypeId = -1, int objectId = -1)
    {
        string query = "";

        // Lists the object types that have visible CAT1 requests in business unit 1. OmniaType
        // drops the last character of ObjectTypes.Table and any 'dbo.' prefix, so "dbo.Cameras"
        // becomes "Camera". The optional filters are added only for non-negative arguments.
        string GetSRLocalizationObjectTypeNameQuery = $@"
			SELECT DISTINCT SX.ObjectTypeID, REPLACE(LEFT(OT.[Table], LEN(OT.[Table]) - 1), 'dbo.', '') AS OmniaType
			FROM D_ServiceRequests SX
			INNER JOIN D_ServiceRequestStatus DX 
			ON SX.StatusID = DX.StatusId AND SX.ServiceRequestBusinessUnitID = DX.ServiceRequestBusinessUnitID 
			INNER JOIN
			ObjectTypes OT ON SX.ObjectTypeID = OT.ObjectTypeID
			WHERE DX.Visible = 1 AND  SX.ExternalDefectCategory = 'CAT1' AND  SX.ServiceRequestBusinessUnitID = 1
            {(objectTypeId < 0 ? string.Empty : "AND SX.ObjectTypeID = " + objectTypeId.ToString().Trim())}
            {(objectId < 0 ? string.Empty : "AND SX.ObjectID = " + objectId.ToString().Trim())}
        ";

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        DataTable objectTypeList = manager.ExecuteQuery(GetSRLocalizationObjectTypeNameQuery);

        query = @"
	            SRLocalization AS (
            ";
        /*
		if no object is present in the db, the SRLocalization wll be as follows. At this point all
		service request should be placed on the base map
		*/
        if (objectTypeList == null || objectTypeList.Rows.Count == 0)
        {
            // With no object types there is one all-NULL row, so the UNION below still has a first
            // branch that fixes the column names.
            query += @"
                    SELECT NULL AS ServiceRequestID, NULL AS SRLat, NULL AS SRLon, NULL AS ObjectTypeName, NULL AS ObjectDescription, NULL AS AssetTag
            ";
        }

        else
        {
            foreach (DataRow objectType in objectTypeList.Rows)
            {
                // The type name builds the table names. For example, Camera gives UI_Cameras,
                // CameraParameters, CameraParameterValues and key columns CameraID and
                // CameraParameterID.
                string omniaType = objectType["OmniaType"].ToString().Trim();
                query += $@"
		            SELECT SX.ServiceRequestID, OBJ.WGS84Latitude AS SRLat, OBJ.WGS84Longitude AS SRLon, OT.Description as ObjectTypeName, OT.Description as ObjectDescription, CPV.ParameterValue as AssetTag
			        FROM D_ServiceRequests SX
			        INNER JOIN D_ServiceRequestStatus DX 
			        ON SX.StatusID = DX.StatusId AND SX.ServiceRequestBusinessUnitID = DX.ServiceRequestBusinessUnitID 
		            INNER JOIN 
		            UI_{omniaType}s OBJ ON SX.ObjectID = OBJ.{omniaType}ID
                    INNER JOIN ObjectTypes OT ON OT.ObjectTypeID = SX.ObjectTypeID
                    INNER JOIN {omniaType}Parameters as CP on CP.ParameterLabel = 'AssetTag'
                    INNER JOIN {omniaType}ParameterValues as CPV on CPV.{omniaType}ParameterID = CP.{omniaType}ParameterID AND CPV.{omniaType}ID = SX.ObjectID
                    WHERE DX.Visible = 1 AND SX.ExternalDefectCategory = 'CAT1' AND  SX.ServiceRequestBusinessUnitID = 1 AND SX.ObjectTypeID={objectType["ObjectTypeID"].ToString().Trim()}
                    {(objectId < 0 ? string.Empty : "AND SX.ObjectID = " + objectId.ToString().Trim())}
                ";

                // UNION goes between branches but not after the branch whose ObjectTypeID equals
                // the last row's. This assumes that ID appears only once in the list.
                if (objectType["ObjectTypeID"].ToString() != objectTypeList.Rows[objectTypeList.Rows.Count - 1]["ObjectTypeID"].ToString())
                {
                    query += @"
                        UNION
                    ";
                }
            }
        }

        // This branch is always added and covers requests with no asset, taking coordinates from
        // parameter values found by key. SR.ObjectID is NULL here, so the ObjectTypes and
        // CameraParameterValues joins find no match and ObjectTypeName and AssetTag come back
        // NULL. UNION removes duplicate rows across branches.
        query += @"
                UNION

                SELECT SR.ServiceRequestID, LAT.Value AS SRLat, LON.Value AS SRLon, OT.Description as ObjectTypeName, OT.Description as ObjectDescription, cpv.ParameterValue as AssetTag
                FROM D_ServiceRequests SR
                INNER JOIN
                D_ServiceRequestParameterValues LAT ON SR.ServiceRequestID = LAT.ServiceRequestID
				INNER JOIN
				D_ServiceRequestParameters SRPLat ON LAT.ServiceRequestParameterID = SRPLat.ServiceRequestParameterID AND SRPLat.ParameterKey = 'LatitudeY'
                INNER JOIN
                D_ServiceRequestParameterValues LON ON SR.ServiceRequestID = LON.ServiceRequestID
				INNER JOIN
				D_ServiceRequestParameters SRPLon ON LON.ServiceRequestParameterID = SRPLon.ServiceRequestParameterID AND SRPLon.ParameterKey = 'LongitudeX'
                LEFT JOIN ObjectTypes OT ON OT.ObjectTypeID = SR.ObjectTypeID
                LEFT JOIN CameraParameters as cp on cp.ParameterLabel = 'AssetTag'
                LEFT JOIN CameraParameterValues as CPV on CPV.CameraParameterID = cp.CameraParameterID AND CPV.CameraID = SR.ObjectID
                WHERE SR.ExternalDefectCategory = 'CAT1'
                AND SR.ObjectTypeID IS NULL
                AND SR.ObjectID IS NULL
            ";

        // Closes the CTE; the comma is needed because the A{q} CTEs follow.
        query += @"
                ),
            ";

        return query;
    }

    /// <summary>
    /// Main grid query
    /// </summary>
    /// <param name="buList">Type of accesses</param>
    /// <param name="gridId">2 main grid with all ss rqs 1 details ss rq all params</param>
    /// <param name="serviceRequestId">-1 all</param>
    /// <param name="objectTypeId">is the type of asset information</param>
    /// <param name="objectId">is the asset id</param>
    private string CreateQueryToGetGrid(DataTable buList, string serviceRequestId, int gridId = 2, int objectTypeId = -1, int objectId = -1)
    {
        string query = "";
        // q is the 1-based position of the business unit in buList. It names that unit's CTEs:
        // A{q}, A{q}{j} and ATOP{q}.
        int q = 1;
        Dictionary<int, string> qDict = new Dictionary<int, string>();
        Dictionary<string, string> ATOPDict = new Dictionary<string, string>();
        Dictionary<int, string> DataDict = new Dictionary<int, string>();
        int srIdToFilter = -1;
        // A failed TryParse sets the out value to 0, not -1. So non-numeric input filters on
        // ServiceRequestID 0, while "-1" adds no filter.
        int.TryParse(serviceRequestId, out srIdToFilter);
        

        foreach (DataRow accessType in buList.Rows)
        {
            int businessUnitIdToManage = Convert.ToInt32(accessType["ServiceRequestBusinessUnitID"]);
            // gridId is used as the presentation ID, so the parameter CTEs follow the grid or
            // detail layout of that unit.
            DataTable columnList = GetColumns(gridId, businessUnitIdToManage);
            // A{q} holds the unit's requests with a visible status, left-joined to SRLocalization
            // for location and asset columns. Only unit 1 is also limited to CAT1. For example,
            // q=2, unit 5 and request 17 give "A2 AS (... SX.ServiceRequestBusinessUnitID = 5 AND
            // SX.ServiceRequestID=17), ".
            string aQuery = $"A{q} AS (select SX.ExternalDefectCategory, sx.ServiceRequestID , sx.ServiceRequestGroupID, SX.ObjectTypeID, SX.ObjectID, AL.SRLat, AL.SRLon, \r\n " +
"AL.ObjectTypeName, AL.ObjectDescription, Al.AssetTag  \r\nFROM D_ServiceRequests SX\r\nINNER JOIN D_ServiceRequestStatus DX \r\nON SX.StatusID = DX.StatusId AND SX.ServiceRequestBusinessUnitID = DX.ServiceRequestBusinessUnitID \r\nLEFT JOIN SRLocalization AL ON SX.ServiceRequestID = AL.ServiceRequestID \r\nWHERE DX.Visible = 1 AND " + (businessUnitIdToManage == 1 ? " SX.ExternalDefectCategory = 'CAT1' AND" : string.Empty) + $"  SX.ServiceRequestBusinessUnitID = {businessUnitIdToManage}" + (srIdToFilter < 0 ? string.Empty : " AND SX.ServiceRequestID=" + srIdToFilter.ToString().Trim()) + (objectTypeId < 0 ? string.Empty : " AND SX.ObjectTypeID=" + objectTypeId.ToString().Trim()) + (objectId < 0 ? string.Empty : " AND SX.ObjectID=" + objectId.ToString().Trim()) + (objectId < 0 ? string.Empty : " AND SX.ObjectID=" + objectId.ToString().Trim()) + "), \r\n";
            qDict.Add(q, aQuery);

            // Only unit 1's ATOP exposes ExternalDefectCategory and the location and asset
            // columns. The other units' ATOPs carry the group ID and their parameters.
            string aTopSelectDataPart = businessUnitIdToManage == 1 ? $"A{q}.ExternalDefectCategory," : string.Empty;
            string aTopSelectDataPart2 = businessUnitIdToManage == 1 ? $", A{q}.ObjectTypeID, A{q}.ObjectID, A{q}.SRLat, A{q}.SRLon, A{q}.ObjectTypeName, A{q}.ObjectDescription, A{q}.AssetTag" : string.Empty;
            string aTopSelectAdditionalPart = businessUnitIdToManage == 1 ? string.Empty : string.Empty;

            string aTopSelect = $"ATOP{q} AS( SELECT {aTopSelectDataPart} A{q}.ServiceRequestGroupID {aTopSelectDataPart2} ";
            string aTopSelectFrom = $"FROM A{q} {aTopSelectAdditionalPart}";

            string DataQuery = string.Empty;
            int atq = 1;
            int j = 1;
            foreach (DataRow parameter in columnList.Rows)
            {
                // Each parameter gets a CTE, such as A13 for q=1 and j=3, whose value column is
                // renamed to the parameter's label. j never reaches Rows.Count + 1 inside the
                // loop, so every entry ends with a comma, which lets the ATOP CTEs follow.
                DataQuery += $"A{q}{j} AS(select [Value] {parameter["ParameterLabel"]}, ServiceRequestID FROM D_ServiceRequestParameterValues WHERE ServiceRequestParameterID = {parameter["ServiceRequestParameterID"]}){(j == columnList.Rows.Count + 1 ? string.Empty : ",")}\r\n";

                aTopSelect += $",A{q}{j}.{parameter["ParameterLabel"]}\r\n";

                // A LEFT JOIN keeps requests that have no value for this parameter; the column
                // comes back NULL.
                aTopSelectFrom += $"LEFT JOIN A{q}{j} ON A{q}.ServiceRequestID = A{q}{j}.ServiceRequestID\r\n";

                j += 1;
                atq += 1;
            }
            DataDict.Add(q, DataQuery);

            // Every ATOP ends with a comma except the last one, where q equals the row count,
            // because the final SELECT comes next.
            string aTopQuery = aTopSelect + aTopSelectFrom + ")" + (q == buList.Rows.Count ? string.Empty : ",");
            ATOPDict.Add($"ATOP{q}", aTopQuery);
            q++;
        }

        // CTEs are appended in groups: SRLocalization, then all A{q}, then all parameter CTEs,
        // then all ATOP{q}. Each CTE refers only to ones placed before it.
        query = @"
                    WITH 
        ";
        query += CreateQueryToGetSRLocalization(objectTypeId, objectId);

        foreach (var i in qDict)
        {
            query += $@"{i.Value}";
        }

        foreach (var i in DataDict)
        {
            query += $@"{i.Value}";
        }

        foreach (var i in ATOPDict)
        {
            query += $@"{i.Value}";
        };

        string select = "SELECT * FROM ";
        int countAtop = 1;
        string keyToReplace = string.Empty;
        // Each ATOP joins to the one before it, not to the first. With three units the result is
        // "SELECT * FROM ATOP1 FULL OUTER JOIN ATOP2 ON ATOP1.ServiceRequestGroupID =
        // ATOP2.ServiceRequestGroupID FULL OUTER JOIN ATOP3 ON ATOP2.ServiceRequestGroupID =
        // ATOP3.ServiceRequestGroupID".
        foreach (KeyValuePair<string, string> s in ATOPDict)
        {
            if (countAtop == 1)
            {
                keyToReplace = s.Key;
                select += s.Key;
                countAtop += 1;
            }
            else
            {
                select += $" FULL OUTER JOIN " + s.Key + " ON " + keyToReplace + ".ServiceRequestGroupID = " + s.Key + ".ServiceRequestGroupID \r\n";
                keyToReplace = s.Key;
            }
        }

        // The main grid filters on ExternalDefectCategory, a column that only unit 1's ATOP
        // exposes.
        string whereStatement = gridId == 2 ? $" WHERE ExternalDefectCategory = 'CAT1'" : string.Empty;

        return (query + select + whereStatement);
    }
    #endregion

}
