/*
 * Registers, renames and soft-deletes equipment subsystems by building SQL text and running it
 * through one DbManager per call. Adding a subsystem derives a GUI filter number one above the
 * highest existing one for the same form type. That number ties together the subsystem row, its
 * copied legends, its read right and, for VMS subsystems, the rules, properties, options and
 * authority keyed OWNER.n, AUTH.n, AUTH.n.ALL and AUTH.n.NONE. Deleting rebuilds the same keys
 * from the stored GUIFilter to remove those rows, and flags the subsystem and its referenced table
 * rows as deleted. Each web method reports success as a bool and turns any exception into false;
 * caller text is embedded through EscapeSql, nullable numbers through SqlValue and the referenced
 * table name through QuoteIdentifier.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Data;


/// <summary>
/// Creazione e cancellazione web services Gartatro sul database
/// </summary>
public partial class WS_Gartatro : System.Web.Services.WebService
{
    /// <summary>
    /// Creazione web services
    /// </summary>
    /// <param name="ssid">ID subsystem</param>
    /// <param name="ssdescr">Label</param>
    /// <param name="sstable">Table</param>
    /// <param name="ssname">Name</param>
    /// <param name="ssform">Form type</param>
    /// <param name="ssaid">Owner</param>
    /// <param name="ssetype">Subsystem type</param>
    /// <param name="ssiname">Name col S_EQP_SUBSYSTEM</param>
    /// <param name="ssmain_type">Subsystem type (for X_EQP_XXXX)</param>
    /// <param name="ssgateway">On Board gateway code</param>
    /// <param name="ssidsysagreem">Id contract</param>
    /// <returns></returns>
    [WebMethod(Description = "Add Subsystem")]
    public bool AddSubSystem(int ssid, string ssdescr, string sstable, string ssname, int? ssform, int? ssaid, int? ssetype, string ssiname, string ssmain_type, string ssgateway, int? ssidsysagreem)
    {
        // Any exception from here on, from a query or from a conversion, makes the method return
        // false; statements already run before it are not undone here.
        try
        {
            // One DbManager serves every statement of the call, and its CommandType is Text
            // because each statement is built as an SQL string.
            DbManager dbManager = new DbManager(m_strConnString);
            dbManager.CommandType = CommandType.Text;

            #region Max guiFilter

            // The highest GUIFilter among subsystems of the same form type gives the next filter
            // number; a null ssform is compared with IS NULL because = NULL would match no row in
            // SQL.
            string strSelStatement = @"
                SELECT 
					MAX(GUIFilter) AS MaxGuiFilter 
				FROM S_EQP_SUBSYSTEM
				WHERE FormType " + (ssform.HasValue ? "= " + ssform : "IS NULL") + @"
            ";

            // Stays 1 when the query returns no row or the maximum is NULL, as for the first
            // subsystem of a form type.
            string stringGUIFilter = "1";
            DataTable dt = dbManager.ExecuteQuery(strSelStatement);
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["MaxGuiFilter"] != System.DBNull.Value)
            {
                // Example: ssform 2 with existing filters 1 and 4 gives MAX 4, so the new filter
                // is "5".
                stringGUIFilter = (Convert.ToInt32(dt.Rows[0]["MaxGuiFilter"]) + 1).ToString();
            }
            #endregion

            #region Web services va d mis.asmx
            // These keys are built from main_type and the new filter. With main_type "VMS" and
            // filter 3 they are "gartatro.view.VMS.3", "gartatro.service.VMS.3" and "VMS_3_XXX_READ".
            string ssViewSid = "gartatro.view." + ssmain_type + "." + stringGUIFilter;
            string ssServiceSid = "gartatro.service." + ssmain_type + "." + stringGUIFilter;
            string ssiRightCode = @ssmain_type + "_" + stringGUIFilter + "_XXX_READ";
            #endregion

            #region Select next ID
            // Legend IDs come from MAX(ID) plus one, then the copied rows are numbered
            // consecutively from there; the read and the inserts are separate statements.
            string strSelStatement2 = @"
            SELECT  MAX(ID) AS nextIDLegend
                FROM S_EQP_LEGENDS";
            DataTable dt2 = dbManager.ExecuteQuery(strSelStatement2);
            int idLegend = 1;
            if (dt2 != null && dt2.Rows.Count > 0 && dt2.Rows[0]["nextIDLegend"] != System.DBNull.Value)
            {
                idLegend = Convert.ToInt32(dt2.Rows[0]["nextIDLegend"]);
                idLegend++;
            }
            // Keeps the first ID handed out so the else branch can delete exactly the legend rows
            // this call wrote.
            int firstIdLegend = idLegend;
            #endregion

            #region Insert legend

            // where statement
            string WhereStatement = @" WHERE main_type = '" + EscapeSql(ssmain_type) + "' ";

            // The default legend rows for the main type are the template copied for the new
            // subsystem.
            string strSelStatementLeg = @"
            SELECT title, descr_status, path_img, img_status, transId
                FROM S_EQP_LEGENDS_DEFAULT " + WhereStatement + @"
        ";

            DataTable dtLeg = dbManager.ExecuteQuery(strSelStatementLeg);
            if (dtLeg != null)
            {
                foreach (DataRow item in dtLeg.Rows)
                {
                    string title = item["title"].ToString();
                    string descr_status = item["descr_status"].ToString();
                    string path_img = item["path_img"].ToString();
                    string img_status = item["img_status"].ToString();
                    // A NULL transId is written as the SQL keyword null; any other value is
                    // embedded unquoted, as a number.
                    string transId = item["transId"]!= System.DBNull.Value ? item["transId"].ToString():"null";
                    // Every copied legend shares one key, e.g. "gartatro.legend.VMS.3" for main
                    // type VMS and filter 3.
                    string idLegendV = "gartatro.legend." + ssmain_type + "." + stringGUIFilter;

                    string strInsLegStatement = @"
                    INSERT INTO S_EQP_LEGENDS (date,ID,id_legend,main_type,title,descr_status,path_img,img_status,transId,GUIFilter,subsystemId)
                        VALUES (getdate()," + idLegend + ",'" + EscapeSql(idLegendV) + "','" + EscapeSql(ssmain_type) + "','" + EscapeSql(title) + "','" + EscapeSql(descr_status) + "','" + EscapeSql(path_img) + "','" + EscapeSql(img_status) + "'," + transId + "," + stringGUIFilter + "," + ssid + @")
                ";
                    // The ID advances only after a successful insert, so a failed row leaves no
                    // gap and firstIdLegend up to idLegend - 1 spans just the inserted rows.
                    // Example: start 10 with three defaults all inserted ends with idLegend 13.
                    if (dbManager.ExecuteNonQuery(strInsLegStatement))
                    {
                        idLegend++;
                    }
                }
            }
            #endregion
            // The subsystem row stores the new GUI filter and the generated service and view keys,
            // and starts with isDeleted and isDisabled false; ssaid goes into nextID and ssiname
            // into Name.
            string strInsStatement = @"
            INSERT INTO S_EQP_SUBSYSTEM (Id,Type,GUIFilter,FormType,Name,Description,RefTable,nextID,date,id_gateway,id_system_agreement,main_type,service_sid,view_sid,isDeleted,isDisabled)
                VALUES (" + ssid + @"," + SqlValue(ssetype) + @"," + stringGUIFilter + @"," + SqlValue(ssform) + @",'" + EscapeSql(ssiname) + @"','" + EscapeSql(ssdescr) + @"','" + EscapeSql(sstable) + @"'," + SqlValue(ssaid) + @",getdate(),'" + EscapeSql(ssgateway) + @"'," + SqlValue(ssidsysagreem) + @",'" + EscapeSql(ssmain_type) + @"','" + EscapeSql(ssServiceSid) + @"','" + EscapeSql(ssViewSid) + @"','false','false')
        ";

            // The right and the VMS setup run only when the subsystem row was inserted.
            if (dbManager.ExecuteNonQuery(strInsStatement))
            {
                #region Autorization
                #region Insert Rights
                // Priority is one above the current maximum in WG_RIGHTS, or 1 when no priority
                // exists yet.
                int nextPriority = 1;
                string strSelStatementPrio = "SELECT  MAX(Priority) AS nextPriority FROM WG_RIGHTS";
                DataTable dtPrio = dbManager.ExecuteQuery(strSelStatementPrio);
                if (dtPrio != null && dtPrio.Rows.Count > 0 && dtPrio.Rows[0]["nextPriority"] != System.DBNull.Value)
                {
                    nextPriority = Convert.ToInt32(dtPrio.Rows[0]["nextPriority"]);
                    nextPriority++;
                }

                // The IF NOT EXISTS guard leaves an existing right with this code and instance 0
                // alone. The right gets ssiname as its Name, the same value stored in the
                // subsystem's Name, which is how EditSubSystem and DeleteSubSystem find it later.
                string strInsStatement1 = @"
                IF NOT EXISTS(SELECT 1 FROM WG_RIGHTS WHERE RightCode = '" + EscapeSql(ssiRightCode) + @"' AND Instance = 0)
                BEGIN
                INSERT INTO WG_RIGHTS (RightCode,Name,transId,Priority,RightType,Instance)
                    VALUES ('" + EscapeSql(ssiRightCode) + @"','" + EscapeSql(ssiname) + @"',null," + nextPriority + @",2,0)
                END
            ";
                dbManager.ExecuteNonQuery(strInsStatement1);
                #endregion


                #region VMS Authorities
                // Only the exact main type "VMS" gets rules, properties, options and an authority;
                // the comparison is case-sensitive.
                if (ssmain_type == "VMS")
                {
                    // For filter 3 the keys are OWNER.3, AUTH.3, AUTH.3.ALL and AUTH.3.NONE;
                    // DeleteSubSystem rebuilds the same strings from the stored GUIFilter.
                    string ssOwnerColumn = "OWNER." + stringGUIFilter;
                    string ssAuthorityColumn = "AUTH." + stringGUIFilter;
                    string ssAuthorityValueAll = "AUTH." + stringGUIFilter + ".ALL";
                    string ssAuthorityValueNone = "AUTH." + stringGUIFilter + ".NONE";
                    string authorityNameKey = "none";

                    string typeDef = "all VMS";
                    // Pipe-separated value and name pairs matching the two options inserted below;
                    // with filter 3 this is "|AUTH.3.NONE|none||AUTH.3.ALL|all VMS|".
                    string subDef = "|" + ssAuthorityValueNone + "|" + authorityNameKey + "||" + ssAuthorityValueAll + "|" + typeDef + "|";
                    string orgDefVal = "";
                    string propType = "c";
                    int instance = 0;
                    int transId = -1;
                    int lastRuleId = 0;

                    #region Insert default rules

                    // The three rules take the next three IDs after the current maximum, or 1, 2
                    // and 3 on an empty table, since lastRuleId starts at 0 and is incremented
                    // before each insert.
                    string strSelStatementMaxRule = "SELECT  MAX(ruleId) AS lastRuleId FROM S_VMS_RULES";
                    DataTable dtMaxRule = dbManager.ExecuteQuery(strSelStatementMaxRule);
                    if (dtMaxRule != null && dtMaxRule.Rows.Count > 0 && dtMaxRule.Rows[0]["lastRuleId"] != System.DBNull.Value)
                    {
                        lastRuleId = Convert.ToInt32(dtMaxRule.Rows[0]["lastRuleId"]);
                    }

                    #region create rule with desciption
                    string strRuleDescAll = "Authority to manage all VMS";
                    string strRuleDescNone = "No autorization to manage panels";
                    #endregion

                    // ALL
                    lastRuleId = lastRuleId + 1;
                    string ruleKeyValAll = ssAuthorityValueAll;

                    // The rule key and description come only from the filter number and fixed
                    // text, so they are embedded without EscapeSql.
                    string strInsStatementAuthrule1 = @"
                    INSERT INTO S_VMS_RULES (ruleId,ruleKey,description,isDisabled)
                        VALUES (" + lastRuleId + @",'" + ruleKeyValAll + @"','" + strRuleDescAll + @"','false')
                ";
                    dbManager.ExecuteNonQuery(strInsStatementAuthrule1);

                    // NONE
                    lastRuleId = lastRuleId + 1;
                    string ruleKeyValNone = ssAuthorityValueNone;
                    string strInsStatementAuthrule2 = @"
                    INSERT INTO S_VMS_RULES (ruleId,ruleKey,description,isDisabled)
                        VALUES (" + lastRuleId + @",'" + ruleKeyValNone + @"','" + strRuleDescNone + @"','false')
                ";
                    dbManager.ExecuteNonQuery(strInsStatementAuthrule2);


                    // OWNER
                    lastRuleId = lastRuleId + 1;
                    // The OWNER rule takes the third ID, e.g. 13 when the maximum was 10.
                    string ruleKeyValOwn = ssOwnerColumn;
                    string ruleDescOwn = "Data Source Label (VMS subsystem)";
                    string strInsStatementAuthrule3 = @"
                    INSERT INTO S_VMS_RULES (ruleId,ruleKey,description,isDisabled)
                        VALUES (" + lastRuleId + @",'" + ruleKeyValOwn + @"','" + ruleDescOwn + @"','false')  
                ";
                    dbManager.ExecuteNonQuery(strInsStatementAuthrule3);
                    #endregion

                    #region Insert propierties
                    // The caller's label makes the property name distinct per subsystem; it is
                    // escaped at the insert.
                    string description = "Authority for VMS manage (" + ssdescr + ")";

                    #region Inserisci WG_PROPS
                    // The property AUTH.n is created once for instance 0, with an empty value,
                    // property type c and transId -1.
                    string strInsStatement2 = @"
                    IF NOT EXISTS(SELECT 1 FROM WG_PROPS WHERE PropCode = '" + ssAuthorityColumn + @"' AND Instance = " + instance + @")
                    BEGIN
                    INSERT INTO WG_PROPS (PropCode,Name,transId,Value,PropType,TypeDef,Instance) 
                        VALUES ('" + ssAuthorityColumn + @"','" + EscapeSql(description) + @"'," + transId + @",'" + orgDefVal + @"','" + propType + @"','" + subDef + @"'," + instance + @")
                    END
                ";
                    dbManager.ExecuteNonQuery(strInsStatement2);
                    #endregion


                    #region Inserisci WG_PROPOPTS (quella di all)
                    // This guard checks only PropCode and Instance, so the ALL option is added
                    // only while the property has no option at all; the NONE guard below also
                    // checks Value.
                    string strInsStatement3 = @"
                    IF NOT EXISTS(SELECT 1 FROM WG_PROPOPTS WHERE PropCode = '" + ssAuthorityColumn + @"' AND Instance = " + instance + @")
                    BEGIN
                    INSERT INTO WG_PROPOPTS (PropCode,Value,Name,transId,Instance)
                        VALUES ('" + ssAuthorityColumn + @"','" + ssAuthorityValueAll + @"','" + typeDef + @"'," + transId + "," + instance + @")
                    END
                ";
                    dbManager.ExecuteNonQuery(strInsStatement3);
                    #endregion

                    #region Inserisci WG_PROPOPTS (quella di none)
                    // Runs after the ALL insert, so for a new filter both options exist
                    // afterwards.
                    string strInsStatement4 = @"
                    IF NOT EXISTS(SELECT 1 FROM WG_PROPOPTS WHERE PropCode = '" + ssAuthorityColumn + @"' AND Value = '" + ssAuthorityValueNone + @"' AND Instance = " + instance + @")
                    BEGIN
                    INSERT INTO WG_PROPOPTS (PropCode,Value,Name,transId,Instance)
                        VALUES ('" + ssAuthorityColumn + @"','" + ssAuthorityValueNone + @"','" + authorityNameKey + @"'," + transId + "," + instance + @")
                    END
                ";
                    dbManager.ExecuteNonQuery(strInsStatement4);
                    #endregion

                    #region Select last ID VMS Autority
                    // The authority ID follows the same maximum-plus-one rule, with 1 on an empty
                    // table.
                    int nextAuthorityId = 1;
                    string strSelStatement5 = @"
                    SELECT  MAX(authorityId) AS lastauthorityId FROM S_VMS_AUTHORITIES ";

                    DataTable dt5 = dbManager.ExecuteQuery(strSelStatement5);
                    if (dt5 != null && dt5.Rows.Count > 0 && dt5.Rows[0]["lastauthorityId"] != System.DBNull.Value)
                    {
                        nextAuthorityId = Convert.ToInt32(dt5.Rows[0]["lastauthorityId"]);
                        nextAuthorityId++;
                    }
                    #endregion

                    #region Inserisci S_VMS_AUTHORITIES
                    // Only the ALL value is registered as an authority; DeleteSubSystem removes it
                    // by this same name.
                    string strInsStatement5 = "INSERT INTO S_VMS_AUTHORITIES (authorityId,name) VALUES (" + nextAuthorityId + ",'" + ssAuthorityValueAll + "')";
                    dbManager.ExecuteNonQuery(strInsStatement5);
                    #endregion

                    #endregion

                }
                #endregion
            }
            else
            {
                // The subsystem row was not inserted (for example a duplicate id): the legend rows
                // copied above for it are removed again, and the failure is reported.
                dbManager.AddParameter("@subsystemId", ssid);
                dbManager.AddParameter("@firstId", firstIdLegend);
                dbManager.AddParameter("@nextId", idLegend);
                // The range removes IDs from firstIdLegend up to idLegend - 1, e.g. 10 to 12 when
                // idLegend is 13; when no legend was inserted the range is empty and nothing is
                // deleted.
                dbManager.ExecuteNonQuery("DELETE FROM S_EQP_LEGENDS WHERE subsystemId = @subsystemId AND ID >= @firstId AND ID < @nextId");
                return false;
            }
            // A return of true means the subsystem row was inserted. The results of the later
            // statements do not change it.
            return true;
            #endregion
        }
        catch
        {
            // The exception is swallowed and reported only as false, so the caller cannot tell
            // which step failed.
            return false;
        }

    }

    /// <summary>
    /// Edit web service (modification only: description and export)
    /// </summary>
    /// <param name="ssid">ID subsystem</param>
    /// <param name="ssdescr">label</param>
    /// <param name="ssgateway">id gatewway</param>
    /// <param name="ssidsysagreem">id contract</param>
    /// <returns></returns>
    [WebMethod(Description = "Edit Subsystem")]
    public bool EditSubSystem(int ssid, string ssdescr, string ssgateway, int? ssidsysagreem)
    {
        try
        {
            DbManager dbManager = new DbManager(m_strConnString);
            dbManager.CommandType = CommandType.Text;

            #region Retrieve XXXX_GUIFilter
            // ssid is an int, so it is embedded directly; the same WHERE clause is reused by the
            // update below.
            string strSelStatement = " WHERE Id = " + ssid;
            string strSelStatement1 = "SELECT view_sid, Name, Description, main_type  FROM S_EQP_SUBSYSTEM " + strSelStatement;
            DataTable dt2 = dbManager.ExecuteQuery(strSelStatement1);
            string strEqpFilter = string.Empty;
            string strOldDescription = string.Empty;
            string strOldMainType = string.Empty;
            string strOldName = string.Empty;
            // When no row has this Id, the old values stay empty strings.
            if(dt2!=null && dt2.Rows.Count>0)
            {
                strEqpFilter = dt2.Rows[0]["view_sid"].ToString();
                // The old Name must be read before the update overwrites it, because it is what
                // locates the subsystem's rights below.
                strOldName = dt2.Rows[0]["Name"].ToString();
                strOldDescription = dt2.Rows[0]["Description"].ToString(); 
                strOldMainType = dt2.Rows[0]["main_type"].ToString(); 
            }
            #endregion

            #region Update S_EQP_SUBSYSTEM

            // Name and Description both receive ssdescr, and the rights rename below uses the same
            // value, so right names and the subsystem Name stay equal after an edit.
            string strInsStatement = @"
                UPDATE S_EQP_SUBSYSTEM SET
                    Name = '" + EscapeSql(ssdescr) + @"',
		            Description = '" + EscapeSql(ssdescr) + @"',
		            id_gateway = '" + EscapeSql(ssgateway) + @"',
		            id_system_agreement = " + SqlValue(ssidsysagreem) + @"
            " + strSelStatement; ;
            
            // The rights are renamed only when the subsystem update reports success; a failed update
            // is reported as failed.
            if (dbManager.ExecuteNonQuery(strInsStatement))
            {
                #region Update WG_RIGHTS
                // Rights are matched by their current name equal to the old subsystem name, not by
                // right code. Every right with that name is renamed.
                string strUpdStatement = @"
                    UPDATE WG_RIGHTS SET
                        Name = '" + EscapeSql(ssdescr) + @"'
                    WHERE Name = '" + EscapeSql(strOldName) + @"'
                ";
                dbManager.ExecuteNonQuery(strUpdStatement);
                #endregion
            }
            else
                return false;


            // The result of the rights rename is not checked, so true reflects only the subsystem
            // update.
            return true;
            #endregion
        }
        catch (Exception)
        {
            // Any exception is reported only as false.
            return false;
        }
    }

    /// <summary>
    /// Delete web service (Not physically)
    /// </summary>
    /// <param name="ssid">ID</param>
    /// <param name="sstable">table</param>
    /// <param name="ssui">column table</param>
    /// <param name="ssname">name</param>
    /// <returns></returns>
    [WebMethod(Description = "Edit Subsystem")]
    public bool DeleteSubSystem(int ssid, string sstable, string ssui, string ssname)
    {
        try
        {
            DbManager dbManager = new DbManager(m_strConnString);
            dbManager.CommandType = CommandType.Text;

            #region Delete from WG_GROUPRIGHTS - WG_USERRIGHTS - WG_RIGHTS

            // The right is found by its Name, which AddSubSystem sets from ssiname and
            // EditSubSystem keeps equal to the subsystem's Name.
            string WhereStatement1 = " WHERE Name = '" + EscapeSql(ssname) + @"' ";

            string strRightCode = string.Empty;

            string strSelStatement = @"
                SELECT RightCode
                    FROM WG_RIGHTS
            " + WhereStatement1;

            DataTable dt = dbManager.ExecuteQuery(strSelStatement);
            // Only the first matching right code is used; with no match the code stays empty and
            // the deletes below match RightCode = ''.
            if (dt != null && dt.Rows.Count > 0)
            {
                strRightCode = dt.Rows[0]["RightCode"].ToString();
            }

            string WhereStatement2 = " WHERE RightCode = '" + EscapeSql(strRightCode) + @"'";

            // Group and user assignments of the right code are removed before the WG_RIGHTS row,
            // so no assignment is left pointing to a removed right.
            string strDelStatement2 = @"
                    DELETE FROM WG_GROUPRIGHTS
                " + WhereStatement2;
            dbManager.ExecuteNonQuery(strDelStatement2);

            string strDelStatement3 = @"
                    DELETE FROM WG_USERRIGHTS
                " + WhereStatement2;
            dbManager.ExecuteNonQuery(strDelStatement3);

            string strDelStatement = @"
                    DELETE FROM WG_RIGHTS
                " + WhereStatement2;

            bool result = dbManager.ExecuteNonQuery(strDelStatement);
            #endregion

            #region Update S_EQP_SUBSYSTEM
            // The subsystem is only flagged, not removed, so its GUIFilter and RefTable can still
            // be read below.
            string WhereStatement = " WHERE Id = " + ssid;
            string strUpdStatement = @"
                    UPDATE  S_EQP_SUBSYSTEM 
                        SET isDeleted = 'true'
                " + WhereStatement;

            dbManager.ExecuteNonQuery(strUpdStatement);
            #endregion

            #region Update mis.asmx
            string ssGUIFilter = string.Empty;
            string ssRefTable = string.Empty;

            string strSelStatement1 = @"
                SELECT GUIFilter, RefTable
                    from S_EQP_SUBSYSTEM
            " + WhereStatement;


            // Read after the flag update; both values come from the same row and stay empty when
            // the Id is unknown.
            DataTable dt2 = dbManager.ExecuteQuery(strSelStatement1);
            if (dt2 != null && dt2.Rows.Count > 0)
            {
                ssGUIFilter = dt2.Rows[0]["GUIFilter"].ToString();
                ssRefTable = dt2.Rows[0]["RefTable"].ToString();
            }

            // Rows of the referenced table with this GUI filter are flagged deleted too; the table
            // name is bracket-quoted by QuoteIdentifier and the filter is embedded unquoted as a
            // number.
            if (!string.IsNullOrEmpty(ssRefTable))
            {
                 string strUpdStatement1 = @"
                    UPDATE " + QuoteIdentifier(ssRefTable) + @"
                        SET isDeleted = 'true'
                        WHERE GUI_filter = " + ssGUIFilter + @"
                ";

                dbManager.ExecuteNonQuery(strUpdStatement1);

            }

            #region Remove VMS Authorities
            // The VMS cleanup is chosen by the referenced table name, whereas AddSubSystem chose
            // it by main_type.
            if (ssRefTable == "S_VMS_PANELS") 
            {
                #region Remove properties
                // AUTH.n is removed from group and user property assignments first, then the
                // property and its options, the rows AddSubSystem created for it.
                string ssAuthorityColumn = "AUTH." + ssGUIFilter;
                string strDelStatements = @"DELETE FROM WG_GROUPPROPS WHERE PropCode = '" + ssAuthorityColumn + @"'";
                dbManager.ExecuteNonQuery(strDelStatements);

                string strDelStatements1 = @"DELETE FROM WG_USERPROPS WHERE PropCode = '" + ssAuthorityColumn + @"'";
                dbManager.ExecuteNonQuery(strDelStatements1);

                string strDelStatements2 = @"DELETE FROM WG_PROPS WHERE PropCode = '" + ssAuthorityColumn + @"'";
                dbManager.ExecuteNonQuery(strDelStatements2);

                string strDelStatements3 = @"DELETE FROM WG_PROPOPTS WHERE PropCode = '" + ssAuthorityColumn + @"'";
                dbManager.ExecuteNonQuery(strDelStatements3);

                 #endregion

                #region Remove Rules
                string ssOwnerCol = "OWNER." + ssGUIFilter;
                string ruleKeyValAll = "AUTH." + ssGUIFilter + ".ALL";
                string ruleKeyValNone = "AUTH." + ssGUIFilter + ".NONE";

                // The ALL rule's ID is read before the rules are deleted, because the panel links
                // are removed by rule ID; with no such rule it stays empty and the delete matches
                // ruleId = ''.
                string selStatement = @" SELECT ruleId FROM S_VMS_RULES WHERE ruleKey = '" + ruleKeyValAll + @"' ";
                string ruleId = string.Empty;
                DataTable dt1 = dbManager.ExecuteQuery(selStatement);
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    ruleId = dt1.Rows[0]["ruleId"].ToString();
                }

                string strDelStatements5 = @"DELETE FROM S_VMS_RULES_PANELS WHERE ruleId = '" + ruleId + @"'";
                dbManager.ExecuteNonQuery(strDelStatements5);

                // The three rules created for the filter are removed by key: OWNER.n, AUTH.n.ALL
                // and AUTH.n.NONE.
                string strDelStatements6 = @"DELETE FROM S_VMS_RULES WHERE ruleKey = '" + ssOwnerCol + @"'";
                dbManager.ExecuteNonQuery(strDelStatements6);

                string strDelStatements7 = @"DELETE FROM S_VMS_RULES WHERE ruleKey = '" + ruleKeyValAll + @"'";
                dbManager.ExecuteNonQuery(strDelStatements7);

                string strDelStatements8 = @"DELETE FROM S_VMS_RULES WHERE ruleKey = '" + ruleKeyValNone + @"'";
                dbManager.ExecuteNonQuery(strDelStatements8);
                #endregion

                #region Remove Authorities

                // Panels of this GUI filter are listed so that each one's authority rows can be
                // deleted with one statement per panel; with no panels nothing is deleted.
                string WhereClause = " SELECT  PanelId"+@"
                                        FROM S_VMS_PANELS WHERE GUI_Filter = " + ssGUIFilter + @" ";

                DataTable dtCur = dbManager.ExecuteQuery(WhereClause);
                if (dtCur != null && dtCur.Rows.Count > 0)
                {
                    foreach (DataRow row in dtCur.Rows)
                    {
                        string panelId = row["PanelId"].ToString();
                        string delStatement = @"
                                DELETE from S_VMS_PANELS_AUTHORITIES
                                    WHERE PanelId = " + panelId+ @"
                            ";
                        dbManager.ExecuteNonQuery(delStatement);

                    }
                }

                // The same name AddSubSystem gave the authority, e.g. AUTH.3.ALL for filter 3.
                string authorityName = "AUTH." + ssGUIFilter + ".ALL";
                string strDelStmts = @"DELETE FROM S_VMS_AUTHORITIES WHERE name = '" + authorityName + @"'";
                dbManager.ExecuteNonQuery(strDelStmts);

                #endregion

            }
            #endregion


            #endregion


          

            // True is returned whenever no exception occurred; the individual statement results,
            // including the one kept in result, do not change it.
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside '...' literals, e.g. it's becomes
    /// it''s; null stays null, and string concatenation then adds nothing for it.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// A nullable number as an SQL literal; null becomes the keyword null.
    /// </summary>
    private static string SqlValue(int? value)
    {
        // For example 7 becomes "7", embedded without quotes.
        return value.HasValue ? value.Value.ToString() : "null";
    }

    /// <summary>
    /// Splits a possibly schema-qualified name on dots and trims each part, removes brackets a part
    /// already has (turning ]] back into ]) and brackets it again with each ] doubled. Example:
    /// "dbo.S_VMS_PANELS" becomes "[dbo].[S_VMS_PANELS]", and "[a]]b]" stays "[a]]b]".
    /// </summary>
    private static string QuoteIdentifier(string name)
    {
        string[] parts = name.Split('.');
        for (int i = 0; i < parts.Length; i++)
        {
            string part = parts[i].Trim();
            // A lone "[" has length 1, so it is not stripped and comes out as "[[]".
            if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
            {
                part = part.Substring(1, part.Length - 2).Replace("]]", "]");
            }
            parts[i] = "[" + part.Replace("]", "]]") + "]";
        }
        return string.Join(".", parts);
    }
}
