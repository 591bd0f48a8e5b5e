/*
 * Web service methods that create, edit, soft-delete and realign equipment rows, and that return
 * lookup tables for an event editor. Only form "5" has column and child-row logic here: a panel
 * row in the chosen table, then its modules, rule and authority links, parameters, layouts, icon
 * units and a matching sign in the VariableMessageSigns tables. That sign is keyed by the panel id
 * padded to four digits, for example 42 becomes "0042". EditEquipment and DeleteEquipment look it
 * up by the same code, and AlignGartatroEquipment strips the zeros to get back to the panel. The
 * equipment methods turn any exception into a failure value (-1, false or an empty string).
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Linq;
using System.Xml.Serialization;



using System.Web.Configuration;


public partial class WS_Gartatro : System.Web.Services.WebService
{
    #region WS GARTATRO
    /// <summary>
    /// Builds the new equipment and its dependants as a series of separate statements, with no
    /// enclosing transaction. It returns the new id, taken from the subsystem's nextID, or -1 when
    /// the main insert reports false or any step throws. Every statement that follows the main
    /// insert, including the nextID update, runs only when that insert succeeds.
    /// </summary>
    [WebMethod(Description = "New Equipment")]
    public int NewEquipment(
        string eqForm,
        string eqTable,
        string eqUI,
        string eqDetailsURL,
        string ssid,
        string styleid,
        string systype,
        string descr,
        string name,
        string isHisEnabled,
        string isCombinable,
        string idarc,
        string km,
        string lat,
        string lon,
        string virtualVms,
        string ipaddr,
        string ipport,
        string timeout,
        string fepId,
        string objectPriorityId,
        string extid)
    {
        // Any exception from the try block, including a failed int.Parse of eqID at the end, is
        // turned into the return value -1 by the catch.
        try
        {
            // This manager never gets parameters. It is reused for queries whose values are
            // concatenated into the SQL text, while each parameterized query gets its own manager
            // so that its parameters are kept apart from those on the other managers.
            DbManager db = new DbManager(m_strConnString);
            db.CommandType = CommandType.Text;
          
            // Written into isLocked of the new panel row, so new panels always start unlocked.
            int lastew = 0;

            // Rule and authority names are built from the UI filter code, so eqUI "3" gives
            // "OWNER.3" and "AUTH.3.ALL".
            string auth_owner = "OWNER." + eqUI;
            string deny_all = "AUTH." + eqUI + ".ALL";
            // These defaults stay in place when the lookups below find no row: eqID stays "1" and
            // the deny rule stays "-1".
            string eqID = "1";
            string rule_id_deny = "-1";



            // The table name comes from the caller, so it is wrapped by QuoteTableName; for
            // example "S_VMS_PANELS" becomes "[S_VMS_PANELS]".
            string sql = "INSERT INTO " + QuoteTableName(eqTable);
            string id = "";
            #region CREATE SP PANEL SMOCH
            // Form "5" is the only branch that adds a column list and a VALUES clause to the
            // INSERT.
            if (eqForm == "5")
            {
                string smochId = ssid;

                // The subsystem row chosen by ssid supplies the id for the new equipment. It is
                // written as compassId, and all later child rows use it as panelId.
                string sql_maxew = "SELECT nextID FROM S_EQP_SUBSYSTEM WHERE Id = @SSID";
                DbManager dbSubsystem = new DbManager(m_strConnString);
                dbSubsystem.CommandType = CommandType.Text;
                AddNumberParameter(dbSubsystem, "@SSID", smochId);
                DataTable dt = dbSubsystem.ExecuteQuery(sql_maxew);
                if (dt != null && dt.Rows.Count > 0)
                {
                    eqID = dt.Rows[0]["nextID"].ToString();
                }

                string compassIdValue = eqID;
                // Only the exact string "false" turns a flag off. "False", an empty string or null
                // all give true.
                bool ishis = isHisEnabled != "false";
                bool isCombine = isCombinable != "false";



                // The same query text is run twice, once on each manager, with a different
                // @RULEKEY: the owner rule goes into ownerId, and the deny rule is linked to the
                // panel after the insert.
                string sql_disaut = "SELECT ruleId FROM S_VMS_RULES WHERE ruleKey = @RULEKEY";

                string rule_id = "-1";
                DbManager dbOwnerRule = new DbManager(m_strConnString);
                dbOwnerRule.CommandType = CommandType.Text;
                AddTextParameter(dbOwnerRule, "@RULEKEY", auth_owner);
                DataTable row = dbOwnerRule.ExecuteQuery(sql_disaut);
                if (row != null && row.Rows.Count > 0)
                {
                    rule_id = row.Rows[0]["ruleId"].ToString();
                }

                DbManager dbDenyRule = new DbManager(m_strConnString);
                dbDenyRule.CommandType = CommandType.Text;
                AddTextParameter(dbDenyRule, "@RULEKEY", deny_all);
                row = dbDenyRule.ExecuteQuery(sql_disaut);
                if (row != null && row.Rows.Count > 0)
                {
                    rule_id_deny = row.Rows[0]["ruleId"].ToString();
                }

                // New panels go to the end of the custom order. If the current maximum is 7, the
                // new value is 8, and an empty table gives 1.
                string sql0 = "SELECT  MAX(customOrder) AS LastcustomOrder FROM S_VMS_PANELS";
                string lastcustomOrderValueString = "1";
                DataTable dtValues = db.ExecuteQuery(sql0);
                if (dtValues != null && dtValues.Rows.Count > 0 && dtValues.Rows[0]["LastcustomOrder"] != DBNull.Value)
                {
                    int lastcustomOrderValue = (Convert.ToInt32(dtValues.Rows[0]["LastcustomOrder"]) + 1);
                    lastcustomOrderValueString = lastcustomOrderValue.ToString();
                }

                // Literal values for disabled and isDeleted. The variable named onlyOneMessage is
                // written into the isDeleted column.
                string disabled = "false";
                string onlyOneMessage = "false";
   
                string id_equipment_type = "-1";
      

                // There are 24 columns, and the VALUES list below is in the same order. compassId,
                // ownerId, customOrder, isLocked and the two flags are concatenated as text; the
                // rest are bound parameters.
                sql += "(compassId,fepId,styleId,name,description,arcId,distance,latitude,longitude,IP,Port,disabled,ownerId,customOrder,GUI_Filter,id_type,isDeleted,id_system,orientation,isVirtual,detailsURL,isLocked,isHistoryEnabled, CombineMaxPriorityMessages) VALUES (";
                 sql += compassIdValue + ",@FEPID,@STYLEID,@NAME,@DESCR,@ARCID,@KM,@LAT,@LON,@IP,@PORT,'" + disabled + "'," + rule_id + "," + lastcustomOrderValueString + ",@GUIFILTER,@SYSTYPE,'" + onlyOneMessage + "',@SSID,'" + id_equipment_type + "',@VIRTUAL,@DETAILSURL," + lastew + "," + (ishis ? "1" : "0") + "," + (isCombine ? "1" : "0");
            }
            #endregion
           
            // Closes the VALUES list opened in the form "5" branch.
            sql += ")";
            DbManager dbInsert = new DbManager(m_strConnString);
            dbInsert.CommandType = CommandType.Text;
            // Number parameters go in as text, or as DB NULL when empty. So an empty port or arc
            // id stores NULL instead of 0.
            AddNumberParameter(dbInsert, "@FEPID", fepId);
            AddNumberParameter(dbInsert, "@STYLEID", styleid);
            AddTextParameter(dbInsert, "@NAME", name);
            AddTextParameter(dbInsert, "@DESCR", descr);
            AddNumberParameter(dbInsert, "@ARCID", idarc);
            AddNumberParameter(dbInsert, "@KM", km);
            AddTextParameter(dbInsert, "@LAT", lat);
            AddTextParameter(dbInsert, "@LON", lon);
            AddTextParameter(dbInsert, "@IP", ipaddr);
            AddNumberParameter(dbInsert, "@PORT", ipport);
            AddNumberParameter(dbInsert, "@GUIFILTER", eqUI);
            AddNumberParameter(dbInsert, "@SYSTYPE", systype);
            AddNumberParameter(dbInsert, "@SSID", ssid);
            AddTextParameter(dbInsert, "@VIRTUAL", virtualVms);
            AddTextParameter(dbInsert, "@DETAILSURL", eqDetailsURL);
            // ExecuteNonQuery returns a bool here, and only true lets the child rows, the nextID
            // update and the layout links run.
            if (dbInsert.ExecuteNonQuery(sql))
            {
                if(eqForm == "5") {
                        // Links the "AUTH.<eqUI>.ALL" rule to the new panel. If that rule was not
                        // found, the link uses the rule id "-1".
                        string query_inserts = "INSERT INTO S_VMS_RULES_PANELS (ruleId,panelId) VALUES (" + rule_id_deny + ", " + eqID + ")";
                        db.ExecuteNonQuery(query_inserts);
                        //create generic moduli from styles
                        string sql_maxmoduleid = "SELECT max(moduleId) as lastmoduleId FROM S_VMS_PANELMODULES";
                        int moduleId = 1;
                        // Module ids come from one counter across all panels. With a current
                        // maximum of 120, this panel's first module is 121.
                        DataTable dtmodule = db.ExecuteQuery(sql_maxmoduleid);
                        if (dtmodule != null && dtmodule.Rows.Count > 0 && dtmodule.Rows[0]["lastmoduleId"] != DBNull.Value)
                        {
                            moduleId = (Convert.ToInt32(dtmodule.Rows[0]["lastmoduleId"]) + 1);
                        }
                        // Every generated module gets these fixed defaults. Nothing in the
                        // method's inputs changes them.
                        string defaultFontName = "Arial";
                        int defaultFontStyle = 0;
                        int defaultFontSize = 0;
                        int defaultKerning = 0;
                        int defaultAlignment = 0;
                        int defaultFontColour = 0;
                        int customFont = 0;
                        string defaultIP = "127.0.0.1";
                        int tempIP = 0;
                        bool read_only = false;
                        bool canAlternate = false;
                        bool canBlink = false;
                        bool canSetKerning = false;
                        // Each module gets its own port, counting up from the given port. Port
                        // "5000" with three style modules gives 5000, 5001 and 5002, and a port
                        // that does not parse starts from 0.
                        int.TryParse(ipport, out tempIP);
                        // Each module row of the chosen style becomes one module row on the new
                        // panel. If the style has none, no modules, authority row or panel
                        // parameters are created.
                        string query_style = "select * from S_VMS_STYLEMODULES where styleId = @STYLEID";
                        DbManager dbStyles = new DbManager(m_strConnString);
                        dbStyles.CommandType = CommandType.Text;
                        AddNumberParameter(dbStyles, "@STYLEID", styleid);
                        DataTable dtstyles = dbStyles.ExecuteQuery(query_style);
                        if (dtstyles != null && dtstyles.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtstyles.Rows)
                            {
                                string compassId = "0";
                                string moduleNameEsc = "";
                                // typeId picks the letter prefix of the module name, and compassId
                                // repeats the module id. A type not listed in the switch keeps
                                // compassId "0" and an empty name.
                                if (dr["typeId"] != DBNull.Value)
                                {
                                    types type = (types)(Convert.ToInt32(dr["typeId"]));
                                    switch (type)
                                    {
                                        case types.GRAPHICALSIGN:
                                            compassId = moduleId.ToString();
                                            // The later checks overwrite the earlier ones: 7 gives
                                            // "G007", 42 gives "G0042", 250 gives "G0250", and
                                            // 1500 first gets "G01500" and then "G1500".
                                            if (moduleId < 100 && moduleId < 1000)
                                            {
                                                moduleNameEsc = "G00" + moduleId.ToString();
                                            }
                                            if (moduleId >= 100)
                                            {
                                                moduleNameEsc = "G0" + moduleId.ToString();
                                            }
                                            if (moduleId >= 1000)
                                            {
                                                moduleNameEsc = "G" + moduleId.ToString();
                                            }
                                            break;
                                        // Icon modules follow the same numbering as graphical
                                        // ones, with the prefix "I".
                                        case types.ICON:
                                            compassId = moduleId.ToString();
                                            if (moduleId < 100 && moduleId < 1000)
                                            {
                                                moduleNameEsc = "I00" + moduleId.ToString();
                                            }
                                            if (moduleId >= 100)
                                            {
                                                moduleNameEsc = "I0" + moduleId.ToString();
                                            }
                                            if (moduleId >= 1000)
                                            {
                                                moduleNameEsc = "I" + moduleId.ToString();
                                            }
                                            break;
                                        // TEXT and DYNCHAR share the "T" prefix and the same
                                        // numbering.
                                        case types.TEXT:
                                        case types.DYNCHAR:
                                            compassId = moduleId.ToString();
                                            if (moduleId < 100 && moduleId < 1000)
                                            {
                                                moduleNameEsc = "T00" + moduleId.ToString();
                                            }
                                            if (moduleId >= 100)
                                            {
                                                moduleNameEsc = "T0" + moduleId.ToString();
                                            }
                                            if (moduleId >= 1000)
                                            {
                                                moduleNameEsc = "T" + moduleId.ToString();
                                            }
                                            break;
                                        //BACKGROUND
                                        case types.BACKGROUND:
                                            // There is one background module name, which carries
                                            // no number.
                                            compassId = moduleId.ToString();
                                            moduleNameEsc = "BACKGROUND";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // A style module with no typeId is treated as a background.
                                    compassId = moduleId.ToString();
                                    moduleNameEsc = "BACKGROUND";
                                }

                                // The per-panel and per-module values are concatenated into the
                                // text. Only the timeout goes in as a parameter, so an empty
                                // timeout stores NULL.
                                string queryinsert = @"
                                INSERT INTO S_VMS_PANELMODULES (
                                    moduleId,
                                    panelId,
                                    styleModuleId,
                                    compassId,
                                    name,
                                    orderNumber,
                                    defaultFontName,
                                    defaultFontStyle,
                                    defaultFontSize,
                                    defaultKerning,
                                    defaultAlignment,
                                    defaultFontColour,
                                    customFont,
                                    IP,
                                    Port,
                                    timeout, 
                                    readonly,
                                    canAlternate,
                                    canBlink,
                                    canSetKerning
                                )
                                VALUES (" + moduleId.ToString() + @", 
                                    " + eqID + @",
                                    " + dr["stylemoduleid"].ToString() + @", 
                                    " + compassId + @",
                                    '" + moduleNameEsc + @"', 
                                    " + dr["ordernumber"].ToString() + @",
                                    '" + defaultFontName + @"',
                                    " + defaultFontStyle + @",
                                    " + defaultFontSize + @",
                                    " + defaultKerning + @",
                                    " + defaultAlignment + @",
                                    " + defaultFontColour + @",
                                    " + customFont + @",
                                    '" + defaultIP + @"',
                                    " + tempIP + @",
                                    @TIMEOUT,
                                    " + (read_only ? "1" : "0") + @",
                                    " + (canAlternate ? "1" : "0") + @",
                                    " + (canBlink ? "1" : "0") + @",
                                    " + (canSetKerning ? "1" : "0") + @"
                                )";


                                // A fresh manager per module keeps @TIMEOUT from being added twice
                                // to the same parameter set.
                                DbManager dbModule = new DbManager(m_strConnString);
                                dbModule.CommandType = CommandType.Text;
                                AddNumberParameter(dbModule, "@TIMEOUT", timeout);
                                dbModule.ExecuteNonQuery(queryinsert);
                                // Both counters move forward after each insert, so module ids and
                                // ports stay in step with the order of the style rows.
                                tempIP++;
                                moduleId++;
                            }
                            //add generic authorities
                            string gOwner = "SELECT authorityId FROM S_VMS_AUTHORITIES WHERE name = @AUTHNAME";

                            long authValue = 1;
                            // The panel's authority row uses the authority named like the deny
                            // rule. If none is found it uses authority id 1, and the row is
                            // written with canWrite 'true'.
                            DbManager dbOwner = new DbManager(m_strConnString);
                            dbOwner.CommandType = CommandType.Text;
                            AddTextParameter(dbOwner, "@AUTHNAME", deny_all);
                            DataTable dtgOwner = dbOwner.ExecuteQuery(gOwner);
                            if (dtgOwner != null && dtgOwner.Rows.Count > 0 && dtgOwner.Rows[0]["authorityId"] != DBNull.Value)
                            {
                                authValue = Convert.ToInt32(dtgOwner.Rows[0]["authorityId"]);
                            }

                            string canwrite = "true";
                            string f2 = @"
                            INSERT INTO S_VMS_PANELS_AUTHORITIES (panelId,authorityId,canWrite)
                            VALUES (" + eqID + "," + authValue + ",'" + canwrite + "')";
                            db.ExecuteNonQuery(f2);

                            // Adds one parameter row for the panel with fixed starting values.
                            // Every new panel from this path gets the same numbers.
                            string insertPanelParams = @"
                            INSERT INTO S_VMS_PANELS_PARAM (panelId,maintenanceMode,simulationMode,eventDistanceMax,eventMinimumValidPriority,eventDistanceRegulatoryMsg,eventDistanceWarningMsg,SameRoadUseTrafficConditionException,SameRoadTrafficPercentageRegulatoryMsg,SameRoadTrafficPercentageWarningMsg,DifferentRoadUseTrafficConditionException,DifferentRoadTrafficPercentageRegulatoryMsg,DifferentRoadTrafficPercentageWarningMsg,priorityThreasholdRoadSignSymbol,priorityThreasholdWarningSignSymbol,SameRoadShowDistance,plannedEventMinutesLeftTimeThreshold,plannedEventMinutesLeftTimeBarrier,enableDiversionMsg,eventMinPriorityValidDiversionMsg,readabilityLevelMinThreashold,defaultSecondsNewMessage,proposalAutomaticAckEnabled,proposalAutomaticAckTimeThresholdSeconds,proposalAutomaticAckAppliedStatus,emulationMode,manualMode)
                            VALUES (" + eqID + @",0,0,40000,5,13000,18000,0,80,50,0,80,50,-1,-1,0,600,120,0,3,0,900,0,300,3,0,0)
                            ";
                            db.ExecuteNonQuery(insertPanelParams);

                        }


                        // Built without m_strConnString, unlike the other managers, so the sign
                        // statement below runs on whatever connection the parameterless
                        // constructor gives.
                        DbManager db_gis_pannel = new DbManager();
                        db_gis_pannel.CommandType = CommandType.Text;
                        //find guid
                        string sql_guid = "SELECT GUID FROM S_VMS_PANELS WHERE PanelId = " + eqID;
                        // Reads the GUID of the panel row just created and passes it on to the
                        // sign row. If no GUID is found, id stays empty.
                        DataTable dt_guid = db.ExecuteQuery(sql_guid);


                        if (dt_guid != null && dt_guid.Rows.Count > 0 && dt_guid.Rows[0]["GUID"] != DBNull.Value)
                        {
                            id = dt_guid.Rows[0]["GUID"].ToString();
                        }
                        var externalId = eqID.ToString();
                        // PadLeft only adds zeros up to four characters, so 7 becomes "0007" while
                        // 12345 stays as it is.
                        externalId = externalId.PadLeft(4, '0');
                        
                        // A single batch that runs only when no sign already has this external
                        // code, so a repeat call adds no second sign. It takes the next sign id as
                        // the maximum plus 1, or 1 when the table is empty, and uses it for the
                        // sign row, its map position and an initial status row.
                        string sql_gis_pannel = @"
                        IF NOT EXISTS (SELECT 1 FROM VariableMessageSigns WHERE ExternalCode = '"+externalId+@"')
                        BEGIN
	                        DECLARE @panelID AS INT
	                        SET @panelID = (SELECT ISNULL(MAX(VariableMessageSignID), 0) + 1 FROM VariableMessageSigns)
                            INSERT INTO VariableMessageSigns (VariableMessageSignID, SubSystemID, Description, ExternalCode, VariableMessageSignTypeID, ObjectPriorityID, AreaID, Visible, Deleted, LastUpdate, PanelWidth, PanelHeight, GUID, PanelURL,ExternalId)
                            VALUES (
		                        @panelID, 
		                        5, 
		                        @DESCRIPTION,
		                        '" + externalId + @"',
		                        1, @OBJECTPRIORITYID, 0,
		                        1,
		                        0,
		                        GETDATE(),
		                        347,
		                        350,
								'" + id + @"',
		                        '/VmsDataService/VmsDesignerViewPage.aspx?id=" + eqID + @"&auth=AUTH.1.ALL&vuqueue=1&rqstatus=2',
                                @EXTID)
                            
	                        INSERT INTO UI_VariableMessageSigns (VariableMessageSignID, WGS84Latitude, WGS84Longitude, MapLabelX, MapLabelY, MapLabelVisibility, MapLabelColor)
	                        VALUES (
		                        @panelID,
		                        @LAT,
		                        @LON,
		                        NULL,
		                        NULL,
		                        1,
		                        '000000'
	                        ) 

                            INSERT INTO D_VariableMessageSignStatus (VariableMessageSignID, StatusTime, VariableMessageSignStatusID, LastUpdateTime)
                                VALUES (@panelID, GETDATE(), 0, GETDATE())
                        END
                    ";
                        // The sign description joins name and description, so "P1" and "North"
                        // give "P1 - North".
                        AddTextParameter(db_gis_pannel, "@DESCRIPTION", name + " - " + descr);
                        AddNumberParameter(db_gis_pannel, "@OBJECTPRIORITYID", objectPriorityId);
                        AddTextParameter(db_gis_pannel, "@EXTID", extid);
                        AddTextParameter(db_gis_pannel, "@LAT", lat);
                        AddTextParameter(db_gis_pannel, "@LON", lon);
                        db_gis_pannel.ExecuteNonQuery(sql_gis_pannel);
                }

                #region Aggiornamento nextID in S_EQP_SUBSYSTEM
                // Picks the id column of the target table; any table not named here is assumed to
                // use "id".
                string columnName = "";
                switch (eqTable)
                {
                    case "S_VMS_PANELS":
                        columnName = "panelId";
                        break;
                    case "S_PARKS":
                        columnName = "ID_PARK";
                        break;
                    default:
                        columnName = "id";
                        break;
                }

                // calcolatore next id eq
                string select_query = "SELECT MAX(" + columnName + ") AS id FROM " + QuoteTableName(eqTable) + " ";
                // After the insert, the next id is recalculated from the table itself. A maximum
                // of 41 stores nextID 42, and an empty table stores 1.
                int eqIDNum = 1;

                DataTable dtMaxId = db.ExecuteQuery(select_query);
                if (dtMaxId != null && dtMaxId.Rows.Count > 0 && dtMaxId.Rows[0]["id"] != DBNull.Value)
                {
                    eqIDNum = (Convert.ToInt32(dtMaxId.Rows[0]["id"])+1);
                }

                string chk_query = " WHERE RefTable = @REFTABLE ";
                // Updates every subsystem row whose RefTable names this table, not only the row
                // for ssid.
                string update_query = @"
                    UPDATE S_EQP_SUBSYSTEM set nextID = " + eqIDNum.ToString() + @"
                    " + chk_query;
                DbManager dbNextId = new DbManager(m_strConnString);
                dbNextId.CommandType = CommandType.Text;
                AddTextParameter(dbNextId, "@REFTABLE", eqTable);
                dbNextId.ExecuteNonQuery(update_query);
                #endregion

                // Layout links are added after the nextID update. Like the blocks above, this only
                // runs when the main insert succeeded.
                if (eqForm == "5")
                {
                    // Only layouts of the panel's style that are enabled and not deleted are
                    // linked to the new panel.
                    string sql_layouts = "  SELECT layoutId FROM [S_VMS_LAYOUTS] WHERE styleId = @STYLEID AND disabled=0 AND isDeleted=0";
                    DbManager dbLayouts = new DbManager(m_strConnString);
                    dbLayouts.CommandType = CommandType.Text;
                    AddNumberParameter(dbLayouts, "@STYLEID", styleid);
                    DataTable dtLayouts = dbLayouts.ExecuteQuery(sql_layouts);
                    // Each linked layout becomes one S_VMS_LAYOUTS_PANELS row, with 0 in its third
                    // column. Rows whose first column reads as empty are skipped.
                    foreach (DataRow layoutRow in dtLayouts.Rows)
                    {
                        string layoutId = layoutRow[0].ToString();
                        if (!layoutId.Equals(string.Empty))
                        {
                            sql_layouts = "INSERT INTO [S_VMS_LAYOUTS_PANELS] VALUES(" + layoutId + "," + eqID + ",0)";
                            db.ExecuteNonQuery(sql_layouts);
                        }
                    }

                    // Builds the panel's virtual units in one INSERT … SELECT. For each enabled
                    // layout link, it matches modules whose style type has an enabled virtual unit
                    // in that layout, and adds one row for every enabled icon of that unit's
                    // format. The type ids listed in the WHERE clause limit which module types
                    // take part.
                    sql_layouts = @"
                        INSERT INTO S_VMS_ICONS_PANELVIRTUALUNITS (
                            iconId,
                            panelId,
                            moduleId,
                            layoutId,
                            virtualUnitOrderNumber,
                            isDisabled
                        )
                        SELECT 
                            ID.iconId, 
                            PM.panelId, 
                            PM.moduleId, 
                            LP.layoutId, 
                            1 AS virtualUnitOrderNumber, 
                            0 AS isDisabled
                        FROM S_VMS_LAYOUTS_PANELS LP 
                        INNER JOIN 
                        S_VMS_LAYOUTS L ON LP.layoutId = L.layoutId
                        INNER JOIN 
                        S_VMS_PANELMODULES PM ON LP.panelId = PM.panelId
                        INNER JOIN 
                        S_VMS_STYLEMODULES SM ON PM.styleModuleId = SM.styleModuleId
                        INNER JOIN
                        S_VMS_STYLEVIRTUALUNITS SVU ON LP.layoutId = SVU.layoutId AND SM.typeId = SVU.typeId
                        INNER JOIN
                        S_VMS_ICONS_DETAILS ID ON SVU.formatId = ID.formatId
                        INNER JOIN
                        S_VMS_ICONS I ON ID.iconId = I.iconId
                        WHERE LP.panelId = " + eqID + @"
                        AND   SM.typeId IN (1,5,6,7)
                        AND   LP.disabled = 0
                        AND   L.disabled = 0
                        AND   L.isDeleted = 0
                        AND   SM.disabled = 0
                        AND   SVU.disabled = 0
                        AND   I.isDisabled = 0                
                    ";
                    db.ExecuteNonQuery(sql_layouts);
                }
            }
            else
            {
                // A false insert result reports failure as -1 without touching any other table.
                eqID = "-1";
            }

            // Returns the id read from the subsystem row. If no row was found, this is the default
            // "1".
            return int.Parse(eqID);
        }
        catch (Exception)
        {
            // Any exception on the way, including from a child insert after the panel was created,
            // hides the id and returns -1.
            return -1;
        }
    }

    /// <summary>
    /// Updates the panel row, then its sign, then the timeout of its modules. Each step runs only
    /// when the step before it reports true, and the method returns the result of the first update
    /// alone.
    /// </summary>
    [WebMethod(Description = "Edit Equipment")]
    public bool EditEquipment(
        string eqId,
        string eqForm,
        string eqTable,
        string eqDetailsURL,
        string styleid,
        string descr,
        string isHisEnabled,
        string isCombinable,
        string idarc,
        string lat,
        string lon,
        string virtualVms,
        string ipaddr,
        string ipport,
        string timeout,
        string fepId,
        String objectPriorityID,
        string extid)
    {
        // Any exception in the three steps gives false. That includes a failure after the panel
        // row has already been updated.
        try
        {
            DbManager db = new DbManager(m_strConnString);
            db.CommandType = CommandType.Text;
            
            // The SET list is built in parts: form "5" adds its columns and the WHERE clause, and
            // detailsURL is always added at the end.
            string sql = "UPDATE " + QuoteTableName(eqTable) + " SET ";
            string where = "";

            string panelstable = "S_VMS_PANELMODULES";

            #region UPDATE SP PANEL SMOCH
            if (eqForm == "5")
            {
                
                // The description parameter is written into both name and description, so the
                // panel's name follows the new description.
                sql += " name = @DESCR ";
                sql += ", description = @DESCR ";

                // As in NewEquipment, anything except the exact string "false" stores 1.
                string ishis = (isHisEnabled != "false") ? "1" : "0";
                string iscombine = (isCombinable != "false") ? "1" : "0";

                sql += ", isHistoryEnabled = " + ishis;
                sql += ", CombineMaxPriorityMessages = " + iscombine;
                sql += ", arcId = @ARCID";
                sql += ", latitude = @LAT";
                sql += ", longitude = @LON";
                sql += ", IP = @IP";
                sql += ", Port = @PORT";
                sql += ", styleid = @STYLEID";
                sql += ", fepId = @FEPID";
                sql += ", isVirtual = @VIRTUAL";

                where = " WHERE panelId = @EQID";

            }
            #endregion
           
            sql += ", detailsURL = @DETAILSURL";
            // The WHERE clause is set only in the form "5" branch.
            string finalsql = sql + where;
            AddTextParameter(db, "@DESCR", descr);
            AddNumberParameter(db, "@ARCID", idarc);
            AddTextParameter(db, "@LAT", lat);
            AddTextParameter(db, "@LON", lon);
            AddTextParameter(db, "@IP", ipaddr);
            AddNumberParameter(db, "@PORT", ipport);
            AddNumberParameter(db, "@STYLEID", styleid);
            AddNumberParameter(db, "@FEPID", fepId);
            AddTextParameter(db, "@VIRTUAL", virtualVms);
            AddNumberParameter(db, "@EQID", eqId);
            AddTextParameter(db, "@DETAILSURL", eqDetailsURL);
            // Parameters are added for every placeholder in the form "5" statement, whichever
            // branch was taken.
            bool updated = db.ExecuteNonQuery(finalsql);

            if (updated)
            {
                // Built without m_strConnString, like the manager that creates the sign in
                // NewEquipment.
                DbManager db_gis = new DbManager();
                db_gis.CommandType = CommandType.Text;
                // The sign is found by the same four-digit code that NewEquipment gave it, so id
                // "42" looks up "0042".
                var externalId = eqId.ToString();
                externalId = externalId.PadLeft(4, '0');
                string where_gis = " WHERE ExternalCode = @EXTERNALCODE ";
                // Updates the sign and its map position in one batch, guarded by IF EXISTS. A
                // panel with no sign changes nothing in those tables.
                string sql_gis = "IF EXISTS (SELECT 1 FROM VariableMessageSigns WHERE ExternalCode = @EXTERNALCODE) ";
                sql_gis += "BEGIN ";
                sql_gis += "UPDATE VariableMessageSigns SET ";
                sql_gis += "Description = @DESCRIPTION, ObjectPriorityID = @OBJECTPRIORITYID, ExternalId = @EXTID " + where_gis;
                sql_gis += "UPDATE UI_VariableMessageSigns SET ";
                sql_gis += "WGS84Latitude = @LAT, WGS84Longitude = @LON ";
                sql_gis += "WHERE VariableMessageSignID = (SELECT VariableMessageSignID FROM VariableMessageSigns " + where_gis + ") ";
                sql_gis += "END";

                AddTextParameter(db_gis, "@EXTERNALCODE", externalId);
                // The description is joined with itself, so "North" is stored as "North - North".
                AddTextParameter(db_gis, "@DESCRIPTION", descr + " - " + descr);
                AddNumberParameter(db_gis, "@OBJECTPRIORITYID", objectPriorityID);
                AddTextParameter(db_gis, "@EXTID", extid);
                AddTextParameter(db_gis, "@LAT", lat);
                AddTextParameter(db_gis, "@LON", lon);

                // The timeout update is skipped when the sign batch reports false.
                if(db_gis.ExecuteNonQuery(sql_gis))
                {
                    // A null timeout leaves module timeouts as they are. An empty string passes
                    // this check and AddNumberParameter turns it into NULL.
                    if (timeout != null)
                    {
                        // Sets the same timeout on every module of the panel.
                        string querytimeout = "UPDATE " + panelstable + " SET " +
                        " timeout = @TIMEOUT" +
                        " WHERE panelId = @EQID";
                        DbManager dbTimeout = new DbManager(m_strConnString);
                        dbTimeout.CommandType = CommandType.Text;
                        AddNumberParameter(dbTimeout, "@TIMEOUT", timeout);
                        AddNumberParameter(dbTimeout, "@EQID", eqId);
                        dbTimeout.ExecuteNonQuery(querytimeout);
                    }
                }
                
            }
            
            // True means only that the panel update reported success. The later steps do not
            // change the return value.
            return updated;
        }
        catch (Exception)
        {
            return false;
        }
    }



    /// <summary>
    /// Soft-deletes the equipment, returns its name, and for panels also removes their rules and
    /// authorities and marks their sign as deleted. It returns an empty string when the row does
    /// not exist or a step throws.
    /// </summary>
    [WebMethod(Description = "Edit Equipment")]
    public string DeleteEquipment(
        string eqId,
        string eqTable)
    {
        try
        {
            DbManager db = new DbManager(m_strConnString);
            db.CommandType = CommandType.Text;
            string chk_query = "";
            // Chooses the key column by table, matching the column choice used for nextID in
            // NewEquipment.
            switch (eqTable)
            {
                case "S_VMS_PANELS":
                    chk_query = " WHERE panelId = @EQID" ;
                    break;
                case "S_PARKS":
                    chk_query = " WHERE ID_PARK = @EQID";
                    break;
                default:
                     chk_query = " WHERE Id = @EQID" ;
                    break;
            }


            // The update sets isDeleted to 'true' without removing the row, so the SELECT in the
            // same batch can still read its name.
            string query = @"
                UPDATE " + QuoteTableName(eqTable) + @" 
                    SET isDeleted = 'true'
                " + chk_query + @"
            ";


            // Both statements share one batch and one @EQID parameter. The table returned by
            // ExecuteQuery is expected to hold the SELECT's name column.
            query += @"
                SELECT name FROM " + QuoteTableName(eqTable) + @" 
                " + chk_query + @"
            ";


            // An empty id binds as NULL, so neither the update nor the select matches a row.
            AddNumberParameter(db, "@EQID", eqId);
            DataTable dt = db.ExecuteQuery(query);

            // When no row comes back, this block is skipped. Reading Rows[0] below then throws,
            // and the catch returns "".
            if (dt!=null && dt.Rows.Count>0)
            {
                switch (eqTable)
                {
                    case "S_VMS_PANELS":
                        //cancella tutti i rules del panel
                        string queryr = "DELETE from S_VMS_RULES_PANELS " + chk_query;
                        // The panel's rule links and authority rows are deleted outright, not
                        // flagged. Each delete reuses the panelId clause with its own parameter.
                        DbManager dbRules = new DbManager(m_strConnString);
                        dbRules.CommandType = CommandType.Text;
                        AddNumberParameter(dbRules, "@EQID", eqId);
                        dbRules.ExecuteNonQuery(queryr);
                        //cancella tutti gli auths del panel
                        string querya = "DELETE from S_VMS_PANELS_AUTHORITIES " + chk_query;
                        DbManager dbAuthorities = new DbManager(m_strConnString);
                        dbAuthorities.CommandType = CommandType.Text;
                        AddNumberParameter(dbAuthorities, "@EQID", eqId);
                        dbAuthorities.ExecuteNonQuery(querya);
                        //gis delete
                        DbManager db_gis = new DbManager();
                        db_gis.CommandType = CommandType.Text;
                        // Finds the sign by the four-digit code NewEquipment gave it and sets its
                        // Deleted flag. The sign row itself stays in the table.
                        var externalId = eqId.ToString();
                        externalId = externalId.PadLeft(4, '0');
                        string where_gis = " WHERE ExternalCode = @EXTERNALCODE ";
                        string sql_gis = @"
                            IF EXISTS (SELECT 1 FROM VariableMessageSigns WHERE ExternalCode = @EXTERNALCODE)
                            BEGIN
                                UPDATE VariableMessageSigns SET
                                    Deleted = 1
                                " + where_gis + @"
                            END
                        ";
                        AddTextParameter(db_gis, "@EXTERNALCODE", externalId);
                        db_gis.ExecuteNonQuery(sql_gis);
                        break;
                    default:
                        break;
                }

            }

            // Returns the first column of the first row, which is the name from the SELECT.
            return dt.Rows[0][0].ToString();
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// Moves a panel to the coordinates of its sign, which is found by the sign's own id. It
    /// returns false for any other eqType, for an unknown sign, or when a step throws.
    /// </summary>
    [WebMethod(Description = "Equipment Alignment")]
    public bool AlignGartatroEquipment(string eqcode, string eqType, string lat, string lon)
    {
        try
        {
            DbManager db = new DbManager(m_strConnString);
            db.CommandType = CommandType.Text;

            

            // Built without m_strConnString, like the other managers that work with the sign
            // tables, while the panel update below uses m_strConnString.
            DbManager db_gis = new DbManager();
            db_gis.CommandType = CommandType.Text;

            bool ret = false;

            // Only this exact eqType is handled; any other value returns false without a query.
            if (eqType == "VARIABLEMESSAGESIGN")
            {
                string sql_gis = @"
                        SELECT 
                            ExternalCode
                        FROM VariableMessageSigns
                            WHERE VariableMessageSignId = @EQCODE
                    ";

                AddNumberParameter(db_gis, "@EQCODE", eqcode);
                DataTable dt_gis = db_gis.ExecuteQuery(sql_gis);

                if (dt_gis != null && dt_gis.Rows.Count > 0)
                {
                    // Removes the zero padding added by NewEquipment, so "0042" gives panel id
                    // "42". An all-zero code gives an empty id, which binds as NULL and matches no
                    // panel.
                    string eqId = dt_gis.Rows[0]["ExternalCode"].ToString().TrimStart(new char[] { '0' });

                    string where = " WHERE panelID = @EQID ";
                    // IF EXISTS means a missing panel changes nothing, and the result then depends
                    // on what ExecuteNonQuery reports for that batch.
                    string sql = @"
                                IF EXISTS (SELECT 1 FROM S_VMS_PANELS " + where + @")
                                    BEGIN
                                        UPDATE S_VMS_PANELS SET
                                            Longitude = @LON,
                                            Latitude = @LAT
                                        " + where + @"
                                    END
                            ";
                    AddNumberParameter(db, "@EQID", eqId);
                    // Coordinates are sent as text with commas changed to dots, so "45,12" is
                    // stored as "45.12".
                    AddTextParameter(db, "@LON", lon.Replace(",", "."));
                    AddTextParameter(db, "@LAT", lat.Replace(",", "."));
                    ret = db.ExecuteNonQuery(sql);
                }
            }

            return ret;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the agencies that are not marked deleted. The language is bound but the query does
    /// not use it, so every language gets the same rows.
    /// </summary>
    [WebMethod(Description = "EventManager - Get items to insert into eventThirdPartyAgencies box")]
    public DataTable GetEventThirdPartyAgencies(string language)
    {
        DbManager db = new DbManager(m_strConnString);
        // Upper-casing means "en" and "EN" bind the same value. A null language throws here, and
        // this method has no catch.
        db.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);
        db.CommandType = CommandType.Text;

        string sql = @"
		        SELECT E.id, E.name, E.description
                  FROM EventThirdPartyAgencies as E
                  WHERE E.deleted = 0
		";
        return db.ExecuteQuery(sql);
    }

    /// <summary>
    /// Returns each event macro type once with its translation in the requested language. A type is
    /// listed only when it is linked through the type mappings to at least one enabled subtype, and
    /// the list is sorted by translation.
    /// </summary>
    [WebMethod(Description = "EventManager - Get items to insert into type box")]
    public DataTable GetEventTypes(string language)
    {
        DbManager db = new DbManager(m_strConnString);
        db.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);
        db.CommandType = CommandType.Text;

        // DISTINCT collapses the many subtype join rows of one macro type into a single row.
        string sql = @"
				SELECT distinct E.eventmacrotypeid, translation
				FROM S_EVTDD_TRANSLATIONS as T
				JOIN S_EVTDD_MACROTYPES AS E
				ON T.nameId=E.nameId
				JOIN  S_EVTDD_MACROTYPEMAPPING as macro
				on macro.eventMacroTypeId =e.eventMacroTypeId
				JOIN  S_EVTDD_TYPEMAPPING as [type]
				on [type].eventTypeId = macro.eventTypeId
				JOIN S_EVTDD_SUBTYPES as sub
					on sub.eventSubtypeId=[type].eventSubtypeId
					where languageCode = @LANG
					and (e.enabled = 1 and sub.enabled = 1) order by translation asc
		";
        return db.ExecuteQuery(sql);
    }

    /// <summary>
    /// Returns every road type row and column without filtering.
    /// </summary>
    [WebMethod(Description = "Get road types")]
    public DataTable GetRoadTypes()
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;

        string sql = @"
				SELECT * FROM S_EVTDD_ROADTYPES
		";
        return db.ExecuteQuery(sql);
    }

    /// <summary>
    /// Returns the enabled subtypes that are mapped to any event type of the given macro type, with
    /// their translation and intrinsic severity.
    /// </summary>
    [WebMethod(Description = "EventManager - Get subtype items to insert into subtype box")]
    public DataTable GetEventSubTypes(string language, int eventmacrotypeid)
    {
        DbManager db = new DbManager(m_strConnString);
        db.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);
        db.AddParameter("@MACROTYPEID", eventmacrotypeid, SqlDbType.Int);
        db.CommandType = CommandType.Text;

        // Only subtypes whose mapping row is enabled are included, and DISTINCT removes repeats
        // when a subtype is mapped to several event types.
        string sql = @"
	  		        SELECT distinct sub.[eventSubtypeId],
		              translation
                   ,[intrinsicSeverity]
                      FROM S_EVTDD_SUBTYPES as sub                      
                      JOIN S_EVTDD_TRANSLATIONS as t
                      on t.nameId=sub.nameId
		              JOIN  S_EVTDD_TYPEMAPPING as listseverity
		              on sub.eventSubtypeId=listseverity.eventSubtypeId
                      WHERE listseverity.eventTypeId IN (SELECT eventTypeId from S_EVTDD_MACROTYPEMAPPING where eventMacroTypeId = @MACROTYPEID )
                      and sub.enabled=1
					  and listseverity.enabled=1
                      AND languageCode = @LANG 
        ";
        return db.ExecuteQuery(sql);
    }

    /// <summary>
    /// Returns the centre of the arc's bounding box; an unknown arc id gives an empty table.
    /// </summary>
    [WebMethod(Description = "Get Coordinates By ArcID")]
    public DataTable GetCoordsByArcID(int arcID)
    {
        DbManager db = new DbManager(m_strConnString)
        {
            CommandType = CommandType.Text
        };
        db.AddParameter("@ARCID", arcID, SqlDbType.Int, 10);
        // Each coordinate is the midpoint of its minimum and maximum, so MinX 10 and MaxX 14 give
        // x 12.
        string sql =
            "SELECT(the_geom_Envelope_MinX + the_geom_Envelope_MaxX)/2 AS x,\r\n"
            + "					(the_geom_Envelope_MinY + the_geom_Envelope_MaxY)/2 AS y\r\n"
            + "                FROM S_ARC A\r\n"
            + "                WHERE id_arc = @ARCID";


        return db.ExecuteQuery(sql);
    }

    /// <summary>
    /// Null text is stored as an empty string, not NULL, and every value is bound as VarChar.
    /// </summary>
    private static void AddTextParameter(DbManager db, string name, string value)
    {
        db.AddParameter(name, value ?? string.Empty, SqlDbType.VarChar);
    }

    /// <summary>
    /// Null or empty values bind as DB NULL. Other values are bound as VarChar text, not converted
    /// to numbers here, so any conversion is left to the database.
    /// </summary>
    private static void AddNumberParameter(DbManager db, string name, string value)
    {
        db.AddParameter(name, string.IsNullOrEmpty(value) ? (object)DBNull.Value : value, SqlDbType.VarChar);
    }

    /// <summary>
    /// Wraps the name in brackets and doubles any closing bracket, so "a]b" becomes "[a]]b]".
    /// </summary>
    private static string QuoteTableName(string tableName)
    {
        return "[" + tableName.Replace("]", "]]") + "]";
    }

    #endregion
}
