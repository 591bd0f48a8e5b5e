/*
 * Backs the SCATS command panel with two JSON requests. getControllerStatus looks up one
 * controller through the diagnostic gateway, reads its status parameter rows and flattens them
 * into a ControllerStatus. sendCommandRemoveLockAndTrim reads the controllers from the request
 * body as JSON and loads the parameter rows of command ScatsRunLocksAndTrims$N. It then fills the
 * parameter values and sends the command through CommandManager, tagged with an id from a static
 * counter. Every response is flushed and ended after a single write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;

namespace WebDesktopApp
{
    public class ScatsCommandPanelHandler : OmniaBaseHandler
    {
        HttpContext _context;
        /// <summary>
        /// Static, so one counter is shared by every handler instance in the application;
        /// GetRequestId is its only writer.
        /// </summary>
        private static int _requestId;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            string result = "";

            if (_context.Request["request"] != null)
            {
                // Names are matched case-sensitively; any other request leaves result empty, so an
                // empty body with a JSON content type is sent.
                switch (_context.Request["request"].ToString())
                {
                    case "getControllerStatus":
                        result = GetControllerStatus();
                        break;
                    case "sendCommandRemoveLockAndTrim":
                        result = SendCommandRemoveLockAndTrim();
                        break;
                }
            }

            _context.Response.ContentType = "application/json";
            _context.Response.Write(result);
            // Flush sends the body to the client before End stops the request.
            _context.Response.Flush();
            _context.Response.End();
        }

        private string GetControllerStatus()
        {
            int controllerId = 0;
            // A non-numeric id parses as 0, and 0 or a negative id skips every lookup, so an empty
            // ControllerStatus is serialized (ControllerId 0, all strings null).
            int.TryParse(_context.Request["controllerId"].ToString(), out controllerId);
            ControllerStatus status = new ControllerStatus();

            if (controllerId > 0)
            {
                WS_Diagnostic.WS_Diagnostic2 diagnosticService = new WS_Diagnostic.WS_Diagnostic2();
                Classes.DiagnosticGatewayCalls gatewayCalls = new Classes.DiagnosticGatewayCalls();
                DataTable table = gatewayCalls.GetDevices("DG_GetControllers", "MV", "", controllerId.ToString(), null, null, "", "");

                if (table != null && table.Rows.Count > 0)
                {
                    // Only the first returned row is used.
                    DataRow row = table.Rows[0];
                    int statusInstanceId = -1;
                    OmniaLayerItem item = MapHelper.GetControllerItemFromDataRow(row, "1|1|1|1");
                    // A missing or DBNull instance id parses as 0, because DBNull converts to an
                    // empty string; that skips the parameter lookup and leaves the plan fields
                    // null.
                    int.TryParse(row["ControllerStatusInstanceID"]?.ToString(), out statusInstanceId);

                    status.ControllerId = controllerId;
                    status.Status = item.Data["controllerstatus"].ToString();
                    status.OperationMode = item.Data["controlleroperationmode"].ToString();

                    if (statusInstanceId > 0)
                    {
                        // The table variable now holds the status parameter rows; each field below
                        // is found by its ParameterKey, and each Status field combines the _LOCK
                        // and _TRIM rows of the same key.
                        table = diagnosticService.GetDeviceStatusParameterValuesByInstanceId("Controller", statusInstanceId);
                        status.Dwell = GetValueFromDataTableParameter(table, "SCATS_DWELL");
                        status.ActiveSplitPlan = GetValueFromDataTableParameter(table, "SCATS_ACTIVE_SPLIT_PLAN");
                        status.ActiveSubsystemPlan = GetValueFromDataTableParameter(table, "SCATS_ACTIVE_SUBSYSTEM_PLAN");
                        status.ActiveSubsystemPlanStatus = GetLockTrimStatus(table, "SCATS_ACTIVE_SUBSYSTEM_PLAN");
                        status.ActiveOffsetPlan = GetValueFromDataTableParameter(table, "SCATS_ACTIVE_OFFSET_PLAN");
                        status.ActiveLinkPlan = GetValueFromDataTableParameter(table, "SCATS_ACTIVE_LINK_PLAN");
                        status.ActiveLinkPlanStatus = GetLockTrimStatus(table, "SCATS_ACTIVE_LINK_PLAN");
                        status.Link = GetValueFromDataTableParameter(table, "SCATS_LINK");
                        status.MarriedDivorce = GetValueFromDataTableParameter(table, "SCATS_MARRIAGE_DIVORCE");
                        status.MarriedDivorceStatus = GetLockTrimStatus(table, "SCATS_MARRIAGE_DIVORCE");
                        status.RequiredCycleLength = GetValueFromDataTableParameter(table, "SCATS_REQUIRED_CYCLE_LENGTH");
                        status.ActiveCycleLength = GetValueFromDataTableParameter(table, "SCATS_ACTIVE_CYCLE_LENGTH");
                        status.ActiveCycleLengthStatus = GetLockTrimStatus(table, "SCATS_ACTIVE_CYCLE_LENGTH");
                        status.ActiveSplitPlanStatus = GetLockTrimStatus(table, "SCATS_ACTIVE_SPLIT_PLAN");
                        status.ActiveOffsetPlanStatus = GetLockTrimStatus(table, "SCATS_ACTIVE_OFFSET_PLAN");
                    }
                }
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(status);
        }

        /// <summary>
        /// Returns the ParameterValue of the first row whose ParameterKey equals key exactly. It
        /// returns "" when no row matches or when reading throws, e.g. for a null table or a
        /// missing column; a DBNull value also comes out as "".
        /// </summary>
        private string GetValueFromDataTableParameter(DataTable dtParam, string key)
        {
            string value = "";
            try
            {
                DataRow row = dtParam.AsEnumerable().Where(r => r.Field<string>("ParameterKey") == key).FirstOrDefault();
                if (row != null)
                {
                    value = row["ParameterValue"]?.ToString();
                }
            }
            catch
            {
            }
            return value;
        }

        /// <summary>
        /// Codes the pair as "1" when key_LOCK is "1", as "2" when only key_TRIM is "1", and as "0"
        /// otherwise; lock takes precedence, so LOCK "1" with TRIM "1" gives "1".
        /// </summary>
        private string GetLockTrimStatus(DataTable dtDiagno, string paramKey)
        {
            string lockValue = GetValueFromDataTableParameter(dtDiagno, paramKey + "_LOCK");
            string trimValue = GetValueFromDataTableParameter(dtDiagno, paramKey + "_TRIM");
            string status = "0";

            if (lockValue == "1")
            {
                status = "1";
            }
            else if (trimValue == "1")
            {
                status = "2";
            }
            return status;
        }

        private string SendCommandRemoveLockAndTrim()
        {
            // The whole body is read and deserialized as an array of arrays; each inner array is
            // passed unchanged to SendCommand as one controller entry.
            string body = new StreamReader(_context.Request.InputStream).ReadToEnd();
            object[][] controllers = new JavaScriptSerializer().Deserialize<object[][]>(body);
            int commandNumber = -1;
            // A missing or non-numeric commandNumber becomes 0, because TryParse overwrites the
            // -1.
            int.TryParse(_context.Request["commandNumber"]?.ToString(), out commandNumber);
            string value = _context.Request["value"]?.ToString();
            string commandPrefix = "ScatsRunLocksAndTrims";
            string result = "";
            // For commandNumber 3 the filter text is " AND C.Name='ScatsRunLocksAndTrims$3'";
            // being an int, commandNumber contributes only digits and a sign.
            string filter = " AND C.Name='" + commandPrefix + "$" + commandNumber.ToString().Trim() + "'";

            WS_Configuration.WS_Configuration configurationService = new WS_Configuration.WS_Configuration();
            DataTable parametersTable = configurationService.GetUCControllerCommandParameters(filter);

            if (parametersTable != null && parametersTable.Rows.Count > 0)
            {
                List<object[]> parameters = new List<object[]>();
                int commandGroupId = -1;
                int commandId = -1;
                // The group and command ids are read from the first parameter row only.
                int.TryParse(parametersTable.Rows[0]["CommandGroupID"]?.ToString(), out commandGroupId);
                int.TryParse(parametersTable.Rows[0]["CommandID"]?.ToString(), out commandId);

                foreach (DataRow row in parametersTable.Rows)
                {
                    string parameterName = row["ParameterName"].ToString();
                    // For rows ACTIVE, TRIM, PLAN and LINK_PLAN_OFFSET_SELECTION, the result is
                    // [["ACTIVE","False"],["TRIM","False"],["PLAN",value]]. The selection
                    // parameter is left out, and the two flags are always sent as "False".
                    if (parameterName != "LINK_PLAN_OFFSET_SELECTION")
                    {
                        object[] parameter = new object[2];
                        parameter[0] = parameterName;
                        if (parameterName == "ACTIVE" || parameterName == "TRIM")
                        {
                            parameter[1] = "False";
                        }
                        else
                        {
                            parameter[1] = value;
                        }
                        parameters.Add(parameter);
                    }
                }

                CommandManager commandManager = new CommandManager();
                result = commandManager.SendCommand(controllers, commandGroupId, commandId, "", "", parameters.ToArray(), "", GetRequestId());
            }
            else
            {
                // With no parameter rows, no command is sent and the localized SRLabelDBError text
                // from MenuResources is returned instead of JSON.
                result = HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDBError").ToString().Trim();
            }

            return result;
        }

        /// <summary>
        /// Increments before returning, so ids start at 1. When the increment reaches int.MaxValue
        /// the counter is reset and 0 is returned, so the sequence runs 1 to MaxValue−1, then 0, 1
        /// and on, never overflowing.
        /// </summary>
        private int GetRequestId()
        {
            _requestId = _requestId + 1;
            if (_requestId == int.MaxValue)
            {
                _requestId = 0;
            }
            return _requestId;
        }
    }

    /// <summary>
    /// Serialized by Json.NET with these property names. The *Status fields hold the "0"/"1"/"2"
    /// lock/trim codes; the others hold the raw parameter text, which is "" when a key is absent
    /// and null when no lookup happened.
    /// </summary>
    public class ControllerStatus
    {
        public int ControllerId { get; set; }

        public String Status { get; set; }

        public String OperationMode { get; set; }

        public String Dwell { get; set; }

        public String ActiveSplitPlan { get; set; }

        public String ActiveSubsystemPlan { get; set; }

        public String ActiveSubsystemPlanStatus { get; set; }

        public String ActiveOffsetPlan { get; set; }

        public String ActiveLinkPlan { get; set; }

        public String ActiveLinkPlanStatus { get; set; }

        public String Link { get; set; }

        public String MarriedDivorce { get; set; }

        public String MarriedDivorceStatus { get; set; }

        public String RequiredCycleLength { get; set; }

        public String ActiveCycleLength { get; set; }

        public String ActiveCycleLengthStatus { get; set; }

        public String ActiveSplitPlanStatus { get; set; }
        public String ActiveOffsetPlanStatus { get; set; }
    }
}
