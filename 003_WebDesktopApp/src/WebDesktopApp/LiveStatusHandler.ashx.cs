/*
 * Builds the option list for one filter column of a live status view and returns it as dynamic
 * objects that each carry an ID and a Value. The column name, and for some columns the context,
 * decide where the entries come from. Some come as lookup tables from the WS_Status or WS_Search
 * service calls, and others are built in memory as small fixed tables. Each case also sets the
 * names of the table columns that hold the numeric key and the display text. One shared loop at
 * the end reads those two columns from every row. Several cases append a sentinel row, such as -1
 * "Unknown", so the filter can offer entries that have no real value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;



namespace WebDesktopApp
{
    public partial class LiveStatusHandler : OmniaBaseHandler
    {
        /// <summary>
        /// GetFilterData
        /// </summary>
        /// <param name="column">column</param>
        /// <param name="context">context</param>
        /// <param name="culture">culture</param>
        /// <returns>columns</returns>
        private dynamic GetFilterData(string column, string context, string culture)
        {
            // Both service clients are created on every call, including for columns that never use
            // them.
            WS_Status.WS_Status2 ws_status = new WS_Status.WS_Status2();
            WS_Search.WS_Search ws_search = new WS_Search.WS_Search();
            // The table starts empty, with no columns and no rows. A column name that matches no
            // case leaves it that way, so the method returns an empty list.
            DataTable dt = new DataTable();
            // The id and value strings name the DataTable columns that the final loop reads. Every
            // case that puts rows into the table sets both of them.
            string id = string.Empty;
            string value = string.Empty;
            switch (column)
            {
                case "Severity":
                    dt = ws_status.GetErrorSeverity();

                    // The sentinel row is filled by position, which assumes the service table
                    // holds the id in column 0 and the text in column 1. Its text later goes
                    // through TranslateSeverity like the real severities.
                    DataRow dr = dt.NewRow();
                    dr[0] = -1;
                    dr[1] = "Unassigned";

                    dt.Rows.Add(dr);

                    id = "ErrorSeverityID";
                    value = "Description";

                    break;
                case "ControllerErrorTypeDescription":
                    dt = ws_status.SOGetControllerErrorTypeList();

                    // As with Severity, this relies on column 0 being the id and column 1 the text
                    // in the returned controller error type table.
                    DataRow drCET = dt.NewRow();
                    drCET[0] = -1;
                    drCET[1] = "Unknown";

                    dt.Rows.Add(drCET);

                    id = "ControllerErrorTypeID";
                    value = "ControllerErrorTypeDescription";
                    break;

                case "Object":
                    // There are three fixed device kinds, keyed 0 for Controller, 1 for Detection
                    // Unit and 2 for Detector, with English labels.
                    dt.Columns.Add(new DataColumn("DeviceID", typeof(int)));
                    dt.Columns.Add(new DataColumn("DeviceDescription", typeof(string)));

                    DataRow drController = dt.NewRow();
                    DataRow drDU = dt.NewRow();
                    DataRow drDet = dt.NewRow();

                    drController[0] = 0;
                    drDU[0] = 1;
                    drDet[0] = 2;
                    drController[1] = "Controller";
                    drDU[1] = "Detection Unit";
                    drDet[1] = "Detector";

                    dt.Rows.Add(drController);
                    dt.Rows.Add(drDU);
                    dt.Rows.Add(drDet);

                    id = "DeviceID";
                    value = "DeviceDescription";
                    break;

                case "AlarmState":
                    dt.Columns.Add(new DataColumn("ID", typeof(int)));
                    dt.Columns.Add(new DataColumn("Text", typeof(string)));
                    // Rows are added only for the "tc" context. Any other context gets the two
                    // columns but no rows, so the result is an empty list.
                    if (context == "tc")
                    {
                        dt.Rows.Add(1, HttpContext.GetGlobalResourceObject("MenuResources", "WorkOnSite"));
                        dt.Rows.Add(2, HttpContext.GetGlobalResourceObject("SystemOverview", "ActiveAutomaticAlarm"));
                        dt.Rows.Add(3, HttpContext.GetGlobalResourceObject("SystemOverview", "ActiveManualAlarm"));
                        dt.Rows.Add(4, HttpContext.GetGlobalResourceObject("SystemOverview", "AllAcknowledged"));
                    }
                    id = "ID";
                    value = "Text";
                    break;

                case "Acknowledged":
                    dt.Columns.Add(new DataColumn("ID", typeof(int)));
                    dt.Columns.Add(new DataColumn("Text", typeof(string)));
                    // The text for 0 and 1 comes from the WebResources global resources, so the
                    // labels follow the current UI culture.
                    dt.Rows.Add(0, HttpContext.GetGlobalResourceObject("WebResources", "False"));
                    dt.Rows.Add(1, HttpContext.GetGlobalResourceObject("WebResources", "True"));
                    id = "ID";
                    value = "Text";
                    break;

                // Blocked builds the same 0/1 false/true list as Acknowledged.
                case "Blocked":
                    dt.Columns.Add(new DataColumn("ID", typeof(int)));
                    dt.Columns.Add(new DataColumn("Text", typeof(string)));
                    dt.Rows.Add(0, HttpContext.GetGlobalResourceObject("WebResources", "False"));
                    dt.Rows.Add(1, HttpContext.GetGlobalResourceObject("WebResources", "True"));
                    id = "ID";
                    value = "Text";
                    break;

                case "ControllerBlockedAlarms":
                    // This case uses the same 0/1 keys as Blocked, but with fixed English labels
                    // instead of resource strings.
                    dt.Columns.Add(new DataColumn("BlockedID", typeof(int)));
                    dt.Columns.Add(new DataColumn("BlockedDescription", typeof(string)));

                    DataRow drNotBlocked = dt.NewRow();
                    DataRow drBlocked = dt.NewRow();

                    drNotBlocked[0] = 0;
                    drBlocked[0] = 1;
                    drNotBlocked[1] = "Not Blocked";
                    drBlocked[1] = "Blocked";

                    dt.Rows.Add(drNotBlocked);
                    dt.Rows.Add(drBlocked);

                    id = "BlockedID";
                    value = "BlockedDescription";
                    break;

                case "ControllerType":
                    // This and the following service-backed cases add no sentinel row; the list
                    // holds exactly what the service returns.
                    dt = ws_status.SRGetControllerTypeList();
                    id = "ControllerTypeID";
                    value = "Name";
                    break;

                case "ControllerStatusDescription":
                    dt = ws_status.SRGetControllerStatusList();
                    id = "ControllerStatusID";
                    value = "Description";
                    break;

                case "OperativeMode":
                    dt = ws_status.SRGetControllerOpModeList();
                    id = "ControllerOpModeID";
                    value = "Description";
                    break;

                case "SourceType":
                case "Source":
                    // SourceType and Source share this branch. For "vms" the break sits inside the
                    // if, so every other context falls through to the controller source list
                    // fetched from the service.
                    if (context == "vms")
                    {
                        dt.Columns.Add(new DataColumn("SourceID", typeof(int)));
                        dt.Columns.Add(new DataColumn("SourceValue", typeof(string)));
                        // All six rows are created first and filled by column name, then added in
                        // array order. This gives sources 0 (Unknown) through 5 (Combined
                        // Message).
                        var rs = new DataRow[6];
                        for (int i = 0; i < 6; i++)
                        {
                            rs[i] = dt.NewRow();
                        }
                        rs[0].SetField("SourceID", 0);
                        rs[0].SetField("SourceValue", "Unknown");
                        rs[1].SetField("SourceID", 1);
                        rs[1].SetField("SourceValue", "Scenario");
                        rs[2].SetField("SourceID", 2);
                        rs[2].SetField("SourceValue", "Operator");
                        rs[3].SetField("SourceID", 3);
                        rs[3].SetField("SourceValue", "Strategy Manager");
                        rs[4].SetField("SourceID", 4);
                        rs[4].SetField("SourceValue", "Default Value Management");
                        rs[5].SetField("SourceID", 5);
                        rs[5].SetField("SourceValue", "Combined Message");
                        Util.ForEach(rs, x => { dt.Rows.Add(x); });
                        id = "SourceID";
                        value = "SourceValue";
                        break;
                    }
                    dt = ws_status.SRGetControllerSourceList();
                    id = "ControllerStatusSourceID";
                    value = "Description";
                    break;

                case "Name":
                    dt = ws_search.SOGetDetectionUnitModelList();
                    id = "DetectionUnitTypeID";
                    value = "Name";
                    break;

                case "Status":
                    dt = ws_search.SOGetDetectionUnitStatusList();
                    id = "DetectionUnitStatusID";
                    value = "Description";
                    break;

                case "EnvironmentSensorStatusDescription":
                    dt = ws_search.SOGetEvironmentSensorStatusList();
                    id = "EnvironmentSensorStatusID";
                    value = "Description";
                    break;

                case "StatusDescription":
                    dt = ws_status.SRGetDetectorStatusList();
                    id = "DetectorStatusID";
                    value = "Description";
                    break;

                case "DetectorType":
                    dt = ws_status.SRGetDetectorTypeList();
                    id = "DetectorTypeID";
                    value = "Name";
                    break;

                case "ObjectAlarmDetails":
                case "ObjectType":
                    // ObjectAlarmDetails and ObjectType share this table. The "vms", "environment"
                    // and "system" contexts each yield one entry with key 0, and any other context
                    // yields camera as 0 and vbid as 1.
                    dt.Columns.Add(new DataColumn("DeviceID", typeof(int)));
                    dt.Columns.Add(new DataColumn("DeviceDescription", typeof(string)));

                    if (context == "vms")
                    {
                        DataRow drVms = dt.NewRow();
                        drVms[0] = 0;
                        // The label is translated under the SystemObjectLabel group, so the
                        // displayed text depends on the translation store, not on the key string
                        // shown here.
                        drVms[1] = Util.TranslateString("SystemObjectLabel", "vms");
                        dt.Rows.Add(drVms);
                    }
                    else if (context == "environment")
                    {
                        DataRow drVms = dt.NewRow();
                        drVms[0] = 0;
                        drVms[1] = Util.TranslateString("SystemObjectLabel", "environment sensor");
                        dt.Rows.Add(drVms);
                    }
                    else if (context == "system")
                    {
                        DataRow drSystem = dt.NewRow();
                        drSystem[0] = 0;
                        drSystem[1] = Util.TranslateString("SystemObjectLabel", "Service");
                        dt.Rows.Add(drSystem);
                    }
                    else
                    {
                        DataRow drCamera = dt.NewRow();
                        DataRow drVbid = dt.NewRow();

                        drCamera[0] = 0;
                        drVbid[0] = 1;
                        drCamera[1] = Util.TranslateString("SystemObjectLabel", "camera");
                        drVbid[1] = Util.TranslateString("SystemObjectLabel", "vbid");

                        dt.Rows.Add(drCamera);
                        dt.Rows.Add(drVbid);
                    }
                    id = "DeviceID";
                    value = "DeviceDescription";
                    break;

                case "AlarmTypeDescription":
                    // The id and value names are set before the branch because the last branch
                    // uses them as the column names of an empty table. Setting them first also
                    // lets the sentinel row below be filled by name, whichever table was chosen.
                    id = "AlarmTypeID";
                    value = "AlarmTypeDescription";
                    if (context == "vms")
                    {
                        dt = ws_search.SOGetVmsAlarmTypeList();
                    }
                    else if (context == "environment")
                    {
                        dt = ws_search.SOGetEnvironmentSensorAlarmTypeList();
                    }
                    else if (context == "cctv")
                    {
                        dt = ws_search.SOGetVideoAlarmTypeList();
                    }
                    else
                    {
                        dt.Columns.Add(new DataColumn(id, typeof(int)));
                        dt.Columns.Add(new DataColumn(value, typeof(string)));
                    }
                    // Every context gets a -1 entry with the translated "SOLabelUnknown" text. For
                    // an unrecognised context this is the only entry.
                    DataRow drAlarmType = dt.NewRow();
                    drAlarmType[id] = -1;
                    drAlarmType[value] = Util.TranslateString("MenuResources", "SOLabelUnknown");
                    dt.Rows.Add(drAlarmType);
                    break;

                case "AlarmCode":
                    // Any context other than "vms" or "environment" falls to the video alarm code
                    // list.
                    if (context == "vms")
                    {
                        dt = ws_search.SOGetVmsAlarmCodeList();
                    }
                    else if (context == "environment")
                    {
                        dt = ws_search.SOGetEnvironmentSensorAlarmCodeList();
                    }
                    else
                    {
                        dt = ws_search.SOGetVideoAlarmCodeList();
                    }

                    // Alarm codes are keyed by a synthetic integer column. Existing rows are
                    // numbered 0, 1, 2 and so on in table order; the lambda captures idx and
                    // advances it once per row.
                    var cidx = dt.Columns.Add("ID", typeof(System.Int32));
                    var idx = 0;
                    Util.ForEach(dt.AsEnumerable(), x => { x.SetField("ID", idx++); });
                    // The auto-increment settings are applied only after the existing rows are
                    // numbered. The sentinel row below sets its ID explicitly as well.
                    dt.Columns["ID"].AllowDBNull = false;
                    dt.Columns["ID"].AutoIncrement = true;
                    dt.Columns["ID"].AutoIncrementSeed = 1;
                    dt.Columns["ID"].AutoIncrementStep = 1;

                    // The primary key on ID requires the IDs to be unique and non-null, which the
                    // sequential numbering satisfies.
                    dt.PrimaryKey = new DataColumn[] { cidx };
                    DataRow newRow = dt.NewRow();
                    // The sentinel takes the current row count as its ID, which is the next number
                    // after the last one given. For example, three codes get 0, 1 and 2, the count
                    // is 3, and "Unknown" gets 3 without clashing with the key.
                    newRow.SetField("ID", dt.Rows.Count);
                    newRow.SetField("AlarmCode", "Unknown");
                    dt.Rows.Add(newRow);
                    id = "ID";
                    value = "AlarmCode";
                    break;

                case "CameraType":
                    // CopyToDataTable throws when the model list has no rows, so an empty list is
                    // taken by structure only.
                    DataTable cameraModels = ws_search.SOGetCameraModelList();
                    var cameraRows = cameraModels.AsEnumerable().Distinct();
                    dt = cameraRows.Any() ? cameraRows.CopyToDataTable() : cameraModels.Clone();
                    // Camera models get the same 0-based synthetic ID as alarm codes, but no
                    // sentinel row is added. The text comes from the Name column.
                    var cidx2 = dt.Columns.Add("ID", typeof(System.Int32));
                    var idxCamera = 0;
                    // The numbering runs on the copied table, so an empty model list simply leaves
                    // the cloned table without rows.
                    Util.ForEach(dt.AsEnumerable(), x => { x.SetField("ID", idxCamera++); });

                    dt.PrimaryKey = new DataColumn[] { cidx2 };
                    id = "ID";
                    value = "Name";
                    break;

                case "CameraStatusDescription":
                    dt = ws_search.SOGetCameraStatusList();
                    id = "CameraStatusID";
                    value = "Description";
                    break;

                case "VbidUnitType":
                    dt = ws_search.SOGetVbidModelList();
                    id = "VbidUnitTypeID";
                    value = "Name";
                    break;

                case "VbidUnitStatus":
                    dt = ws_search.SOGetVbidStatusList();
                    id = "VbidUnitStatusID";
                    value = "Description";
                    break;

                case "VmsTypeName":
                    dt = ws_search.SOGetVmsModelList();
                    // The VMS model list uses the lower-case column names styleId and name.
                    id = "styleId";
                    value = "name";
                    break;

                case "VmsStatusDescription":
                    // The status list is requested for the "VariableMessageSign" device type with
                    // the translated VMS statuses. Each Description is then localized again using
                    // the culture argument.
                    dt = ws_status.SRGetDeviceStatusList("VariableMessageSign", Util.GetVMSStatusTranslated());
                    if (dt != null)
                    {
                        foreach (DataRow dtRow in dt.Rows)
                        {
                            var statusStr = dtRow["Description"].ToString();
                            dtRow["Description"] = Util.LocalizeString(statusStr, culture, 1);
                        }
                    }

                    id = "StatusID";
                    value = "Description";
                    break;

                case "Description":
                    // A status list exists only for the "system" context. Otherwise the table
                    // stays empty and the id and value names stay empty too, so an empty list
                    // comes back.
                    if (context == "system")
                    {
                        dt = ws_search.SOGetServiceStatusList();
                        id = "SoftwareStatusID";
                        value = "Description";
                    }
                    break;
                case "EnvironmentSensorTypeDescription":
                    dt = ws_search.SOGetEnvironmentSensorModelList();
                    id = "EnvironmentSensorTypeID";
                    value = "Name";
                    break;
            }

            // Each row becomes an ExpandoObject with ID taken from the id column and Value taken
            // from the value column. Field<int> needs that column to hold non-null integers in
            // every row.
            List<ExpandoObject> columns = new List<ExpandoObject>();
            foreach (DataRow dr in dt.Rows)
            {
                dynamic temp = new ExpandoObject();
                temp.ID = dr.Field<int>(id);

                if (column == "Severity")
                {
                    // Severity texts are the only ones passed through TranslateSeverity; every
                    // other column uses the stored text as it is.
                    temp.Value = Util.TranslateSeverity(dr.Field<string>(value));
                }
                else
                {
                    temp.Value = dr.Field<string>(value);
                }
                // An empty string is replaced with a single space. For example, a Description of
                // "" is returned as " ".
                temp.Value = (temp.Value == "") ? " " : temp.Value;
                columns.Add(temp);
            }
            // The list keeps the table's row order, so sentinel rows appended by the cases above
            // come last, after the regular entries.
            return columns;
        }
    }
}
