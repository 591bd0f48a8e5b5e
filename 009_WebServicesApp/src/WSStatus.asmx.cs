/*
 * Exposes SOAP web methods over a database reached through DbManager, in three groups. Three
 * methods fetch a current-status table and filter it in memory to a caller-given list of ids. Two
 * methods build a time-ordered event list from the protected Get* readers. Five methods insert a
 * command request and return the id written back by ExecuteScalar. Each reader creates its own
 * DbManager, adds parameters, runs a named query and maps every DataRow to an ObjectEvent subtype,
 * skipping DBNull columns. AddEvents concatenates the batches and SortEventList orders them by
 * _dtEventTime; no DbManager or other state is kept on the service between calls.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;


    /// <summary>
    /// Web services for object status
    /// </summary> 
    [WebService(Namespace = "http://omnia.elvovia.it/")]    
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class WS_Status : System.Web.Services.WebService
    {
        /// <summary>
        /// Web method for selected controllers status
        /// </summary>
        /// <param name="vControllerId"></param>
        /// <returns></returns>
        [WebMethod(Description = "Returns current status for selected controllers")]
        public WS_Response[] CurrentControllerStatusFiltered(int[] vControllerId)
        {
            // Each call works on its own local DbManager instance, so nothing is held on the
            // service object between requests.
            DbManager tAC = new DbManager();
            // vRes stays null when the query returns no table: neither branch below runs, and the
            // caller receives null rather than an empty array.
            WS_Response[] vRes = null;
            // The whole current-status table is fetched without parameters; the ids are applied
            // afterwards through a DataView row filter.
            DataTable oDt = tAC.ExecuteQuery("GetControllerCurrentStatus");
            // The && order means a null table skips the Length check entirely. An empty id list
            // returns an empty array before any filter is built, so the filter string below always
            // holds at least one id.
            if (oDt != null && vControllerId.Length == 0)
                vRes = new WS_Response[0];
            else if (oDt != null)
            {
                // Builds a DataColumn filter expression from int values formatted with ToString,
                // so the text holds only digits, minus signs and separators. Example: ids {3, 7,
                // 12} give "ControllerID IN (3, 7, 12)".
                string strRowFilter = "ControllerID IN (";
                for (int i = 0; i < vControllerId.Length; i++)
                {
                    // The separator goes before every id except the first, so the list closes
                    // without a trailing comma.
                    if (i > 0)
                        strRowFilter += ", ";
                    strRowFilter += vControllerId[i].ToString();
                }
                // Closing the IN list completes the expression before the DataView parses it.
                strRowFilter += ")";

                // The view keeps only current rows matching the IN list and sorts them ascending
                // by ControllerID. Ids absent from the table produce no row, and a repeated id
                // still matches each row only once, so the result can be shorter than the request.
                DataView dv = new DataView(oDt, strRowFilter, "ControllerID", DataViewRowState.CurrentRows);

                // The result is sized from the filtered view count, not from the input. With ids
                // {3, 99} and only controller 3 in the table, one element is returned.
                vRes = new WS_Response[dv.Count];
                for (int i = 0; i < dv.Count; i++)
                {
                    // One response per view row. The three columns are converted with
                    // Convert.ToInt32 without IsNull checks, and that method throws on DBNull, so
                    // the query must supply values in all of them.
                    vRes[i] = new WS_Response();
                    vRes[i]._iObjectId = Convert.ToInt32(dv[i]["ControllerID"]);
                    vRes[i]._iStatus = Convert.ToInt32(dv[i]["StatusID"]);
                    // The operating-mode id travels in the generic additional-status field. The
                    // roadside unit and detector variants leave this field at its int default of
                    // 0.
                    vRes[i]._iAdditionalStatus = Convert.ToInt32(dv[i]["OpModeID"]);
                }
            }

            // This is null only when ExecuteQuery returned null; otherwise it is an array,
            // possibly empty, in ascending id order.
            return vRes;
        }

        /// <summary>
        /// Web method for selected roadside unit status
        /// </summary>
        /// <param name="vRoadsideUnitId"></param>
        /// <returns></returns>
        [WebMethod(Description = "Returns current status for selected roadside units")]
        public WS_Response[] CurrentRoadsideUnitStatusFiltered(int[] vRoadsideUnitId)
        {
            // Same filter-in-memory pattern as the controller variant, keyed on RoadsideUnitID.
            DbManager tAC = new DbManager();
            // Remains null if the query yields no table, and is returned that way.
            WS_Response[] vRes = null;
            // The full roadside unit status table is read without parameters and narrowed below.
            DataTable oDt = tAC.ExecuteQuery("GetRoadsideUnitCurrentStatus");
            // An empty id list gives an empty array, and a null table gives null, before any
            // filter text exists.
            if (oDt != null && vRoadsideUnitId.Length == 0)
                vRes = new WS_Response[0];
            else if (oDt != null)
            {
                // Example: ids {5, 8} give "RoadsideUnitID IN (5, 8)".
                string strRowFilter = "RoadsideUnitID IN (";
                for (int i = 0; i < vRoadsideUnitId.Length; i++)
                {
                    // Comma-space separator only between ids.
                    if (i > 0)
                        strRowFilter += ", ";
                    strRowFilter += vRoadsideUnitId[i].ToString();
                }
                // Terminates the IN list.
                strRowFilter += ")";

                // Filtered, sorted ascending by RoadsideUnitID, current rows only; unknown ids
                // simply drop out.
                DataView dv = new DataView(oDt, strRowFilter, "RoadsideUnitID", DataViewRowState.CurrentRows);

                // Length follows the matched rows, not the number of ids requested.
                vRes = new WS_Response[dv.Count];
                for (int i = 0; i < dv.Count; i++)
                {
                    // Only the object id and status are filled here, so _iAdditionalStatus is 0
                    // for every roadside unit response.
                    vRes[i] = new WS_Response();
                    vRes[i]._iObjectId = Convert.ToInt32(dv[i]["RoadsideUnitID"]);
                    // StatusID is converted without a DBNull guard and must be present in every
                    // matching row.
                    vRes[i]._iStatus = Convert.ToInt32(dv[i]["StatusID"]);
                }
            }

            // Null only for a null table; otherwise the sorted matches.
            return vRes;
        }

        /// <summary>
        /// Web method for selected detector status
        /// </summary>
        /// <param name="vLoopId"></param>
        /// <returns></returns>
        [WebMethod(Description = "Returns current status for selected detectors")]
        public WS_Response[] CurrentLoopStatusFiltered(int[] vLoopId)
        {
            // Same pattern again, with the input ids matched against the DetectorID column.
            DbManager tAC = new DbManager();
            // Returned as null if no table comes back.
            WS_Response[] vRes = null;
            // Whole detector status table, filtered below.
            DataTable oDt = tAC.ExecuteQuery("GetDetectorCurrentStatus");
            // Empty input gives an empty array without building a filter.
            if (oDt != null && vLoopId.Length == 0)
                vRes = new WS_Response[0];
            else if (oDt != null)
            {
                // Example: ids {21} give "DetectorID IN (21)".
                string strRowFilter = "DetectorID IN (";
                for (int i = 0; i < vLoopId.Length; i++)
                {
                    // Separator precedes every id after the first.
                    if (i > 0)
                        strRowFilter += ", ";
                    strRowFilter += vLoopId[i].ToString();
                }
                // Completes the expression.
                strRowFilter += ")";

                // Matches are sorted ascending by DetectorID; absent ids produce no entry.
                DataView dv = new DataView(oDt, strRowFilter, "DetectorID", DataViewRowState.CurrentRows);

                // Sized to the matched rows.
                vRes = new WS_Response[dv.Count];
                for (int i = 0; i < dv.Count; i++)
                {
                    // Only id and status are set; _iAdditionalStatus stays 0.
                    vRes[i] = new WS_Response();
                    vRes[i]._iObjectId = Convert.ToInt32(dv[i]["DetectorID"]);
                    // StatusID has no DBNull guard, so the query must return a value for it.
                    vRes[i]._iStatus = Convert.ToInt32(dv[i]["StatusID"]);
                }
            }

            // Null for a null table, else the matches.
            return vRes;
        }

        /// <summary>
        /// Web method for the global event list
        /// </summary>
        /// <param name="timeWindow">minutes</param>
        /// <returns></returns>
        [WebMethod(Description = "Return the global event list")]
        [XmlInclude(typeof(ControllerStatus))]
        [XmlInclude(typeof(ControllerAlarms))]
        [XmlInclude(typeof(RoadsideUnitStatus))]
        [XmlInclude(typeof(RequestEvent))]
        [XmlInclude(typeof(ControllerStatusRequest))]
        [XmlInclude(typeof(ControllerPlanRequest))]
        [XmlInclude(typeof(RoadsideUnitPlanRequest))]
        [XmlInclude(typeof(SpecialRequest))]
        public ObjectEvent[] SystemEvents(int timeWindow)
        {
            // Starting from an empty array lets AddEvents concatenate without a null check. Every
            // Get* reader in this class returns an empty array rather than null when it finds
            // nothing.
            ObjectEvent[] _Result = new ObjectEvent[0];

            // The one-argument overloads pass -1, so no id parameter is sent and each query runs
            // for the global list.
            ControllerStatus[] _ControllerStatus = GetControllerStatus(timeWindow);
            // Array covariance lets a ControllerStatus[] be passed as ObjectEvent[]. AddEvents
            // copies into a fresh ObjectEvent[], so batches of other subtypes can be appended
            // afterwards.
            _Result = AddEvents(_Result, _ControllerStatus);

            ControllerAlarms[] _ControllerAlarms = GetControllerAlarms(timeWindow);
            // Alarms follow status in the accumulated list; with equal times this order survives
            // sorting.
            _Result = AddEvents(_Result, _ControllerAlarms);

            RoadsideUnitStatus[] _RoadsideUnitStatus = GetRoadsideUnitStatus(timeWindow);
            _Result = AddEvents(_Result, _RoadsideUnitStatus);

            // Controller status requests are gathered only in this global list; IntersectionEvents
            // does not query them.
            ControllerStatusRequest[] _ControllerStatusRequest = GetControllerStatusRequest(timeWindow);
            _Result = AddEvents(_Result, _ControllerStatusRequest);

            // The plan-request readers send a window shifted forward; see
            // GetControllerPlanRequests.
            ControllerPlanRequest[] _ControllerPlanRequest = GetControllerPlanRequests(timeWindow);
            _Result = AddEvents(_Result, _ControllerPlanRequest);

            RoadsideUnitPlanRequest[] _RoadsideUnitPlanRequest = GetRoadsideUnitPlanRequests(timeWindow);
            _Result = AddEvents(_Result, _RoadsideUnitPlanRequest);

            // Controller and roadside unit special requests use the same named query with
            // different device-type literals, so one local variable is reused for both batches.
            SpecialRequest[] _SpecialRequest = GetControllerSpecialRequests(timeWindow);
            _Result = AddEvents(_Result, _SpecialRequest);
            _SpecialRequest = GetRoadsideUnitSpecialRequests(timeWindow);
            _Result = AddEvents(_Result, _SpecialRequest);

            // Append order matters only for ties. The sort swaps only on strictly later times, so
            // events with equal times keep the order in which they were appended here.
            return SortEventList(_Result);
        }

        /// <summary>
        /// Web method for intersection events
        /// </summary>
        /// <param name="intersectionId"></param>
        /// <param name="timeWindow"></param>
        /// <returns></returns>
        [WebMethod(Description = "Returns event list for an intersection")]
        [XmlInclude(typeof(ControllerStatus))]
        [XmlInclude(typeof(ControllerAlarms))]
        [XmlInclude(typeof(DetectorStatus))]
        [XmlInclude(typeof(RequestEvent))]
        [XmlInclude(typeof(ControllerPlanRequest))]
        [XmlInclude(typeof(RoadsideUnitStatus))]
        [XmlInclude(typeof(RoadsideUnitPlanRequest))]
        [XmlInclude(typeof(SpecialRequest))]
        public ObjectEvent[] IntersectionEvents(int intersectionId, int timeWindow)
        {
            // Empty seed so every AddEvents call has a non-null first argument.
            ObjectEvent[] _Result = new ObjectEvent[0];

            // Ids are looked up once per object type, and each id then triggers its own queries.
            // An intersection with 3 controllers runs one lookup plus 3 × 4 = 12 controller
            // queries.
            int[] vControllerId = GetObjectIdList(intersectionId, "Controller");
            for (int i = 0; i < vControllerId.Length; i++)
            {
                // A non-negative id from the lookup makes the reader add @controllerId; a negative
                // id would be treated like the global -1 sentinel and send none.
                ControllerStatus[] _ControllerStatus = GetControllerStatus(timeWindow, vControllerId[i]);
                _Result = AddEvents(_Result, _ControllerStatus);

                ControllerAlarms[] _ControllerAlarms = GetControllerAlarms(timeWindow, vControllerId[i]);
                _Result = AddEvents(_Result, _ControllerAlarms);

                ControllerPlanRequest[] _ControllerPlanRequest = GetControllerPlanRequests(timeWindow, vControllerId[i]);
                _Result = AddEvents(_Result, _ControllerPlanRequest);

                SpecialRequest[] _SpecialRequest = GetControllerSpecialRequests(timeWindow, vControllerId[i]);
                _Result = AddEvents(_Result, _SpecialRequest);
            }

            // Each roadside unit contributes status, plan requests and special requests, which is
            // three queries per id.
            int[] vRoadsideUnitId = GetObjectIdList(intersectionId, "RoadsideUnit");
            for (int i = 0; i < vRoadsideUnitId.Length; i++)
            {
                RoadsideUnitStatus[] _RoadsideUnitStatus = GetRoadsideUnitStatus(timeWindow, vRoadsideUnitId[i]);
                _Result = AddEvents(_Result, _RoadsideUnitStatus);

                RoadsideUnitPlanRequest[] _RoadsideUnitPlanRequest = GetRoadsideUnitPlanRequests(timeWindow, vRoadsideUnitId[i]);
                _Result = AddEvents(_Result, _RoadsideUnitPlanRequest);

                SpecialRequest[] _SpecialRequest = GetRoadsideUnitSpecialRequests(timeWindow, vRoadsideUnitId[i]);
                _Result = AddEvents(_Result, _SpecialRequest);
            }

            // Detector status is gathered only here, never in SystemEvents.
            int[] vLoopId = GetObjectIdList(intersectionId, "Detector");
            for (int i = 0; i < vLoopId.Length; i++)
            {
                // Detectors have a single three-argument reader with no global overload, so the id
                // is always sent.
                DetectorStatus[] _DetectorStatus = GetDetectorStatus(vLoopId[i], DateTime.Now, timeWindow);
                _Result = AddEvents(_Result, _DetectorStatus);
            }

            // The combined batches arrive grouped by object and type; sorting interleaves them by
            // event time.
            return SortEventList(_Result);
        }

        /// <summary>
        /// web method for inserting new controller plan request
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="ControllerId"></param>
        /// <param name="PlanId"></param>
        /// <param name="nMinutes"></param>
        /// <param name="strCmdNote"></param>
        /// <param name="bScheduled"></param>
        /// <param name="dtExecution"></param> 
        /// <returns></returns>
        [WebMethod(Description = "register a new controller plan command")]
        public int InsertControllerPlanRequest(int UserId, int ControllerId, int PlanId, int nMinutes, string strCmdNote,
            bool bScheduled, DateTime dtExecution)
        {
            // Every insert method follows one shape: add parameters, call ExecuteScalar with the
            // named insert, and return the id written back through ref.
            DbManager tAC = new DbManager();
            // nRequestId starts at 0 and is passed by ref, and whatever ExecuteScalar leaves in it
            // is returned to the caller.
            int nRequestId = 0;
            tAC.AddParameter("@userId", UserId);
            tAC.AddParameter("@controllerId", ControllerId);
            tAC.AddParameter("@planId", PlanId);
            tAC.AddParameter("@nMinutes", nMinutes);
            tAC.AddParameter("@cmdNote", strCmdNote);
            // @execTime is added only for scheduled requests. For unscheduled ones dtExecution is
            // not sent, although SOAP callers still supply a DateTime value because the parameter
            // is a value type.
            if (bScheduled)
                tAC.AddParameter("@execTime", dtExecution);

            // The named insert runs with whatever parameters were added above; the set differs
            // between the scheduled and unscheduled cases.
            tAC.ExecuteScalar("InsertControllerPlanRequest", ref nRequestId);

            // The id is whatever the scalar call produced, or 0 if it left the variable unchanged.
            return nRequestId;
        }

        /// <summary>
        /// web method for inserting new road intersection status requests
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="ControllerId"></param>
        /// <param name="StatusCommand"></param>
        /// <param name="strCmdNote"></param>
        /// <param name="bScheduled"></param>
        /// <param name="dtExecution"></param> 
        /// <returns></returns>
        [WebMethod(Description = "register a new controller status command")]
        public int InsertTlcStatusCommand(int UserId, int ControllerId, int StatusCommand, string strCmdNote,
            bool bScheduled, DateTime dtExecution)
        {
            // Same insert shape as the plan request, without plan or minutes parameters.
            DbManager tAC = new DbManager();
            int nRequestId = 0;
            tAC.AddParameter("@userId", UserId);
            tAC.AddParameter("@controllerId", ControllerId);
            // StatusCommand goes out as @commandId, while InsertEndStatusRequest sends its command
            // value as @statusCommand.
            tAC.AddParameter("@commandId", StatusCommand);
            tAC.AddParameter("@cmdNote", strCmdNote);
            // The execution time is sent only when the request is scheduled.
            if (bScheduled)
                tAC.AddParameter("@execTime", dtExecution);

            // The named insert receives four or five parameters depending on bScheduled.
            tAC.ExecuteScalar("InsertTlcStatusCommand", ref nRequestId);

            // Returns the id produced by the insert.
            return nRequestId;
        }


        /// <summary>
        /// web method for inserting new roadside unit plan request
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="RoadsideUnitId"></param>
        /// <param name="PlanId"></param>
        /// <param name="nMinutes"></param>
        /// <param name="strCmdNote"></param>
        /// <param name="bScheduled"></param>
        /// <param name="dtExecution"></param> 
        /// <returns></returns>
        [WebMethod(Description = "register a new roadside unit plan command")]
        public int InsertRoadsideUnitPlanRequest(int UserId, int RoadsideUnitId, int PlanId, int nMinutes, string strCmdNote,
            bool bScheduled, DateTime dtExecution)
        {
            // Roadside unit variant of the plan insert; the unit id is sent as @rsuId.
            DbManager tAC = new DbManager();
            int nRequestId = 0;
            tAC.AddParameter("@userId", UserId);
            tAC.AddParameter("@rsuId", RoadsideUnitId);
            tAC.AddParameter("@planId", PlanId);
            // Minutes are passed through unchanged and unchecked; any int is accepted here.
            tAC.AddParameter("@nMinutes", nMinutes);
            tAC.AddParameter("@cmdNote", strCmdNote);
            // @execTime only for scheduled requests.
            if (bScheduled)
                tAC.AddParameter("@execTime", dtExecution);

            // The id produced by the named insert is written into nRequestId.
            tAC.ExecuteScalar("InsertRoadsideUnitPlanRequest", ref nRequestId);

            // Returned to the SOAP caller.
            return nRequestId;
        }

        /// <summary>
        /// web method for inserting new special request (restart, ...)
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="DeviceId"></param>
        /// <param name="DeviceType"></param>
        /// <param name="CommandType"></param>
        /// <param name="strCmdNote"></param>
        /// <param name="bScheduled"></param>
        /// <param name="dtExecution"></param> 
        /// <returns></returns>
        [WebMethod(Description = "register a new special request")]
        public int InsertSpecialRequest(int UserId, int DeviceId, string DeviceType, string CommandType, string strCmdNote,
            bool bScheduled, DateTime dtExecution)
        {
            // Device type and command type arrive as free strings and are sent unchanged.
            DbManager tAC = new DbManager();
            int nRequestId = 0;
            tAC.AddParameter("@userId", UserId);
            tAC.AddParameter("@deviceId", DeviceId);
            // The readers below pass the literals "TLC" and "RSU" as @deviceType when reading
            // special requests back.
            tAC.AddParameter("@deviceType", DeviceType);
            tAC.AddParameter("@commandType", CommandType);
            tAC.AddParameter("@cmdNote", strCmdNote);

            // A scheduled request adds @execTime; otherwise dtExecution is not sent.
            if (bScheduled)
                tAC.AddParameter("@execTime", dtExecution);

            // The id is written back through the ref argument.
            tAC.ExecuteScalar("InsertSpecialRequest", ref nRequestId);

            // Returns that id.
            return nRequestId;
        }

        /// <summary>
        /// web method for inserting new end status request
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="ControllerId"></param>
        /// <param name="StatusCommand"></param>
        /// <param name="strCmdNote"></param>
        /// <param name="bScheduled"></param>
        /// <param name="dtExecution"></param> 
        /// <returns></returns>
        [WebMethod(Description = "register a 'end status' command")]
        public int InsertEndStatusRequest(int UserId, int ControllerId, int StatusCommand, string strCmdNote,
            bool bScheduled, DateTime dtExecution)
        {
            // Same shape as InsertTlcStatusCommand, but with a different named insert and the
            // command sent as @statusCommand.
            DbManager tAC = new DbManager();
            int nRequestId = 0;
            tAC.AddParameter("@userId", UserId);
            tAC.AddParameter("@controllerId", ControllerId);
            tAC.AddParameter("@statusCommand", StatusCommand);
            tAC.AddParameter("@cmdNote", strCmdNote);
            // @execTime is sent only for scheduled requests.
            if (bScheduled)
                tAC.AddParameter("@execTime", dtExecution);

            // The id of the inserted request is written into nRequestId.
            tAC.ExecuteScalar("InsertEndStatusRequest", ref nRequestId);

            // Returned unchanged.
            return nRequestId;
        }

        /// <summary>
        /// Return a list containing all the events in a list of events
        /// </summary>
        /// <param name="oldList"></param>
        /// <param name="newList"></param>
        /// <returns></returns>
        protected ObjectEvent[] AddEvents(ObjectEvent[] oldList, ObjectEvent[] newList)
        {
            // The new array is sized to both lengths. Example: old length 3 and new length 2 give
            // 5 slots, with the new items at indexes 3 and 4. Each call copies the whole
            // accumulated list again.
            ObjectEvent[] tmp = new ObjectEvent[oldList.Length + newList.Length];
            // CopyTo copies references, so the event objects are shared between the old and new
            // arrays, not cloned.
            oldList.CopyTo(tmp, 0);
            // Both arguments must be non-null. Every reader in this class returns at least an
            // empty array, which meets that requirement.
            newList.CopyTo(tmp, oldList.Length);
            return tmp;
        }

        /// <summary>
        /// Controller status from database
        /// </summary>
        /// <param name="timeWindow">minutes</param>
        /// <returns></returns>
        protected ControllerStatus[] GetControllerStatus(int timeWindow)
        {
            // -1 means no controller filter: the two-argument overload adds @controllerId only for
            // ids of 0 or more.
            return GetControllerStatus(timeWindow, -1);
        }


        /// <summary>
        /// Controller status from database
        /// </summary>
        /// <param name="timeWindow">minutes</param>
        /// <param name="controllerId"></param>
        /// <returns></returns>
        protected ControllerStatus[] GetControllerStatus(int timeWindow, int controllerId)
        {
            // Local DbManager per call, with parameters added before the query runs.
            DbManager tAC = new DbManager();
            // This default means a null table and a table with zero rows both yield an empty
            // array, never null.
            ControllerStatus[] _ControllerStatus = new ControllerStatus[0];


            // @startTime is read from the server clock at call time and sent with @nMinutes; how
            // the window is applied is left to the named query.
            tAC.AddParameter("@startTime", DateTime.Now);
            tAC.AddParameter("@nMinutes", timeWindow);
            // 0 counts as a real id; only negative values skip the parameter.
            if (controllerId >= 0)
                tAC.AddParameter("@controllerId", controllerId);

            DataTable odt = tAC.ExecuteQuery("GetControllerStatus");
            if (odt != null && odt.Rows.Count > 0)
            {
                // One ControllerStatus per row, in the order the query returns them; SortEventList
                // orders them later.
                _ControllerStatus = new ControllerStatus[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _ControllerStatus[i] = new ControllerStatus();
                    // item refers to the same object as the array slot, so assigning its fields
                    // fills the returned array.
                    ControllerStatus item = _ControllerStatus[i];
                    DataRow oDr = odt.Rows[i];
                    // Each column is guarded by IsNull, so a DBNull leaves that field at whatever
                    // ControllerStatus initialises it to instead of making Convert throw. IsNull
                    // by name still throws if the column is missing from the result.
                    if (!oDr.IsNull("ControllerID"))
                        item._iElementID = Convert.ToInt32(oDr["ControllerID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    if (!oDr.IsNull("StatusTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["StatusTime"]);
                    if (!oDr.IsNull("StatusID"))
                        item._iStatusID = Convert.ToInt32(oDr["StatusID"]);
                    if (!oDr.IsNull("StatusDescription"))
                        item._strEventDescription = oDr["StatusDescription"].ToString();
                    if (!oDr.IsNull("OpModeID"))
                        item._iOpModeID = Convert.ToInt32(oDr["OpModeID"]);
                    if (!oDr.IsNull("OpModeDescription"))
                        item._strOpModeDescription = oDr["OpModeDescription"].ToString();
                    if (!oDr.IsNull("ExternalCode"))
                        item._strExternalCode = oDr["ExternalCode"].ToString();
                    // Source id and description are read only when the row has a PlanID. A row
                    // with source data but a null PlanID leaves both source fields unset.
                    if (!oDr.IsNull("PlanID"))
                    {
                        item._iPlanID = Convert.ToInt32(oDr["PlanID"]);
                        if (!oDr.IsNull("SourceID"))
                            item._iStatusSourceID = Convert.ToInt32(oDr["SourceID"]);
                        if (!oDr.IsNull("SourceDescription"))
                            item._iStatusSourceDescription = oDr["SourceDescription"].ToString();
                    }
                }
            }

            // Empty or filled, never null.
            return _ControllerStatus;
        }

        /// <summary>
        /// Controller alarms
        /// </summary>
        /// <param name="timeWindow">minutes</param>
        /// <returns></returns>
        protected ControllerAlarms[] GetControllerAlarms(int timeWindow)
        {
            // Sentinel -1 sends no @controllerId.
            return GetControllerAlarms(timeWindow, -1);
        }

        /// <summary>
        /// Controller alarms
        /// </summary>
        /// <param name="timeWindow">minutes</param>
        /// <param name="controllerId"></param>
        /// <returns></returns>
        protected ControllerAlarms[] GetControllerAlarms(int timeWindow, int controllerId)
        {
            DbManager tAC = new DbManager();
            // Empty default for a null or empty table.
            ControllerAlarms[] _ControllerAlarms = new ControllerAlarms[0];

            // Same current-time and minutes window parameters as the status reader.
            tAC.AddParameter("@startTime", DateTime.Now);
            tAC.AddParameter("@nMinutes", timeWindow);
            if (controllerId >= 0)
                tAC.AddParameter("@controllerId", controllerId);

            // Alarm rows are mapped field by field, each behind a DBNull guard.
            DataTable odt = tAC.ExecuteQuery("GetControllerAlarms");
            if (odt != null && odt.Rows.Count > 0)
            {
                // One ControllerAlarms per returned row.
                _ControllerAlarms = new ControllerAlarms[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _ControllerAlarms[i] = new ControllerAlarms();
                    ControllerAlarms item = _ControllerAlarms[i];
                    DataRow oDr = odt.Rows[i];
                    // The controller id becomes the generic element id shared by all ObjectEvent
                    // subtypes.
                    if (!oDr.IsNull("ControllerID"))
                        item._iElementID = Convert.ToInt32(oDr["ControllerID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    // AlarmTime is the timestamp SortEventList later orders by.
                    if (!oDr.IsNull("AlarmTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["AlarmTime"]);
                    if (!oDr.IsNull("Description"))
                        item._strEventDescription = oDr["Description"].ToString();
                    if (!oDr.IsNull("ControllerTypeID"))
                        item._iControllerTypeID = Convert.ToInt32(oDr["ControllerTypeID"]);
                    if (!oDr.IsNull("ControllerErrorNumber"))
                        item._iControllerErrorNumber = Convert.ToInt32(oDr["ControllerErrorNumber"]);
                    // The four info columns go through Convert.ToByte, so each value must fit
                    // 0–255; a larger numeric value throws OverflowException.
                    if (!oDr.IsNull("ErrorInfo1"))
                        item._iErrorInfo1 = Convert.ToByte(oDr["ErrorInfo1"]);
                    if (!oDr.IsNull("ErrorInfo2"))
                        item._iErrorInfo2 = Convert.ToByte(oDr["ErrorInfo2"]);
                    if (!oDr.IsNull("AlarmInfo1"))
                        item._iAlarmInfo1 = Convert.ToByte(oDr["AlarmInfo1"]);
                    if (!oDr.IsNull("AlarmInfo2"))
                        item._iAlarmInfo2 = Convert.ToByte(oDr["AlarmInfo2"]);
                    if (!oDr.IsNull("ErrorSeverityID"))
                        item._iErrorSeverityID = Convert.ToInt32(oDr["ErrorSeverityID"]);
                    // ControllerErrorTypeID is stored in _iErrorTypeID.
                    if (!oDr.IsNull("ControllerErrorTypeID"))
                        item._iErrorTypeID = Convert.ToInt32(oDr["ControllerErrorTypeID"]);
                    if (!oDr.IsNull("ExternalCode"))
                        item._strExternalCode = oDr["ExternalCode"].ToString();
                    // AlarmCount is copied as an int when present.
                    if (!oDr.IsNull("AlarmCount"))
                        item._iAlarmCount = Convert.ToInt32(oDr["AlarmCount"]);
                }
            }
            // Never null.
            return _ControllerAlarms;
        }

        /// <summary>
        /// controller plan request executed
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <returns></returns>
        protected ControllerPlanRequest[] GetControllerPlanRequests(int timeWindow)
        {
            // -1 sends no controller filter.
            return (GetControllerPlanRequests(timeWindow, -1));
        }

        /// <summary>
        /// controller plan request executed
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <param name="controllerId"></param>
        /// <returns></returns>
        protected ControllerPlanRequest[] GetControllerPlanRequests(int timeWindow, int controllerId)
        {
            DbManager tAC = new DbManager();
            // Empty default.
            ControllerPlanRequest[] _ControllerPlanRequest = new ControllerPlanRequest[0];

            // The plan-request window is shifted: @startTime is now plus 10 minutes and @nMinutes
            // is the window plus 10. Example: timeWindow 30 at 12:00 sends 12:10 and 40.
            tAC.AddParameter("@startTime", DateTime.Now.Add(TimeSpan.FromMinutes(10)));
            tAC.AddParameter("@nMinutes", timeWindow + 10);
            if (controllerId >= 0)
                tAC.AddParameter("@controllerId", controllerId);

            // Rows from the plan-request query are mapped below.
            DataTable odt = tAC.ExecuteQuery("GetControllerPlanRequests");
            if (odt != null && odt.Rows.Count > 0)
            {
                // One ControllerPlanRequest per row.
                _ControllerPlanRequest = new ControllerPlanRequest[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _ControllerPlanRequest[i] = new ControllerPlanRequest();
                    ControllerPlanRequest item = _ControllerPlanRequest[i];
                    DataRow oDr = odt.Rows[i];
                    if (!oDr.IsNull("Description"))
                        item._strEventDescription = oDr["Description"].ToString();
                    if (!oDr.IsNull("RequestTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["RequestTime"]);
                    // Convert.ToBoolean accepts a bool, a number (nonzero becomes true) or the
                    // strings "True" and "False"; other strings throw FormatException.
                    if (!oDr.IsNull("RequestOK"))
                        item._bRequestOk = Convert.ToBoolean(oDr["RequestOK"]);
                    if (!oDr.IsNull("UserSoftwareName"))
                        item._strUserSoftware = oDr["UserSoftwareName"].ToString();
                    if (!oDr.IsNull("ControllerID"))
                        item._iElementID = Convert.ToInt32(oDr["ControllerID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    // The plan id and name are copied separately, each only when present.
                    if (!oDr.IsNull("PlanID"))
                        item._iPlanID = Convert.ToInt32(oDr["PlanID"]);
                    if (!oDr.IsNull("PlanName"))
                        item._strPlanName = oDr["PlanName"].ToString();
                    if (!oDr.IsNull("Minutes"))
                        item._iMinutes = Convert.ToInt32(oDr["Minutes"]);
                    if (!oDr.IsNull("ExternalCode"))
                        item._strExternalCode = oDr["ExternalCode"].ToString();
                    // A non-null ScheduledExecTime sets _bScheduled and _dtExecution together.
                    // When it is null the flag keeps its default, so the flag tells whether
                    // _dtExecution holds a value from the row.
                    if (!oDr.IsNull("ScheduledExecTime"))
                    {
                        item._bScheduled = true;
                        item._dtExecution = Convert.ToDateTime(oDr["ScheduledExecTime"]);
                    }
                }
            }

            // Never null.
            return _ControllerPlanRequest;
        }

        /// <summary>
        /// Roadside unit status from database
        /// </summary>
        /// <param name="timeWindow">minutes</param>
        /// <returns></returns>
        protected RoadsideUnitStatus[] GetRoadsideUnitStatus(int timeWindow)
        {
            // -1 sends no roadside unit filter.
            return GetRoadsideUnitStatus(timeWindow, -1);
        }


        /// <summary>
        /// Roadside unit status from database
        /// </summary>
        /// <param name="timeWindow">minutes</param>
        /// <param name="roadsideUnitId"></param>
        /// <returns></returns>
        protected RoadsideUnitStatus[] GetRoadsideUnitStatus(int timeWindow, int roadsideUnitId)
        {
            DbManager tAC = new DbManager();
            // Empty default for a null or empty table.
            RoadsideUnitStatus[] _RoadsideUnitStatus = new RoadsideUnitStatus[0];


            // Current time and minutes window, as for controller status.
            tAC.AddParameter("@startTime", DateTime.Now);
            tAC.AddParameter("@nMinutes", timeWindow);
            // Only ids of 0 or more add @roadsideUnitId.
            if (roadsideUnitId >= 0)
                tAC.AddParameter("@roadsideUnitId", roadsideUnitId);

            // Rows from the roadside unit status query are mapped below.
            DataTable odt = tAC.ExecuteQuery("GetRoadsideUnitStatus");
            if (odt != null && odt.Rows.Count > 0)
            {
                // One RoadsideUnitStatus per row.
                _RoadsideUnitStatus = new RoadsideUnitStatus[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _RoadsideUnitStatus[i] = new RoadsideUnitStatus();
                    RoadsideUnitStatus item = _RoadsideUnitStatus[i];
                    DataRow oDr = odt.Rows[i];
                    // The RoadsideUnitID goes into the generic element id.
                    if (!oDr.IsNull("RoadsideUnitID"))
                        item._iElementID = Convert.ToInt32(oDr["RoadsideUnitID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    if (!oDr.IsNull("StatusTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["StatusTime"]);
                    if (!oDr.IsNull("StatusID"))
                        item._iStatusID = Convert.ToInt32(oDr["StatusID"]);
                    if (!oDr.IsNull("StatusDescription"))
                        item._strEventDescription = oDr["StatusDescription"].ToString();
                    // Restart id, description and time are each copied independently, so any
                    // subset may be set.
                    if (!oDr.IsNull("RestartID"))
                        item._iRestartID = Convert.ToInt32(oDr["RestartID"]);
                    if (!oDr.IsNull("RestartDescription"))
                        item._strRestartDescription = oDr["RestartDescription"].ToString();
                    if (!oDr.IsNull("RestartTime"))
                        item._dtRestartTime = Convert.ToDateTime(oDr["RestartTime"]);
                    if (!oDr.IsNull("ExternalCode"))
                        item._strExternalCode = oDr["ExternalCode"].ToString();
                    // The plan id comes from the RoadsideUnitPlanID column, not PlanID.
                    if (!oDr.IsNull("RoadsideUnitPlanID"))
                        item._iPlanID = Convert.ToInt32(oDr["RoadsideUnitPlanID"]);
                }
            }

            // Never null.
            return _RoadsideUnitStatus;
        }

        /// <summary>
        /// Roadside unit plan request executed
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <returns></returns>
        protected RoadsideUnitPlanRequest[] GetRoadsideUnitPlanRequests(int timeWindow)
        {
            // -1 sends no roadside unit filter.
            return GetRoadsideUnitPlanRequests(timeWindow, -1);
        }

        /// <summary>
        /// Roadside unit plan request executed
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <param name="roadsideUnitId"></param>
        /// <returns></returns>
        protected RoadsideUnitPlanRequest[] GetRoadsideUnitPlanRequests(int timeWindow, int roadsideUnitId)
        {
            DbManager tAC = new DbManager();
            // Empty default.
            RoadsideUnitPlanRequest[] _RoadsideUnitPlanRequest = new RoadsideUnitPlanRequest[0];

            // Here @startTime is shifted by only 1 minute, while @nMinutes is still the window
            // plus 10. Example: timeWindow 30 at 12:00 sends 12:01 and 40.
            tAC.AddParameter("@startTime", DateTime.Now.Add(TimeSpan.FromMinutes(1)));
            tAC.AddParameter("@nMinutes", timeWindow + 10);
            if (roadsideUnitId >= 0)
                tAC.AddParameter("@roadsideUnitId", roadsideUnitId);

            // Mapping mirrors the controller plan-request reader, keyed on RoadsideUnitID.
            DataTable odt = tAC.ExecuteQuery("GetRoadsideUnitPlanRequests");
            if (odt != null && odt.Rows.Count > 0)
            {
                // One element per row.
                _RoadsideUnitPlanRequest = new RoadsideUnitPlanRequest[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _RoadsideUnitPlanRequest[i] = new RoadsideUnitPlanRequest();
                    RoadsideUnitPlanRequest item = _RoadsideUnitPlanRequest[i];
                    DataRow oDr = odt.Rows[i];
                    if (!oDr.IsNull("Description"))
                        item._strEventDescription = oDr["Description"].ToString();
                    if (!oDr.IsNull("RequestTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["RequestTime"]);
                    // RequestOK follows Convert.ToBoolean rules.
                    if (!oDr.IsNull("RequestOK"))
                        item._bRequestOk = Convert.ToBoolean(oDr["RequestOK"]);
                    if (!oDr.IsNull("UserSoftwareName"))
                        item._strUserSoftware = oDr["UserSoftwareName"].ToString();
                    if (!oDr.IsNull("RoadsideUnitID"))
                        item._iElementID = Convert.ToInt32(oDr["RoadsideUnitID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    if (!oDr.IsNull("PlanID"))
                        item._iPlanID = Convert.ToInt32(oDr["PlanID"]);
                    if (!oDr.IsNull("PlanName"))
                        item._strPlanName = oDr["PlanName"].ToString();
                    if (!oDr.IsNull("Minutes"))
                        item._iMinutes = Convert.ToInt32(oDr["Minutes"]);
                    if (!oDr.IsNull("ExternalCode"))
                        item._strExternalCode = oDr["ExternalCode"].ToString();
                    // The scheduled flag and execution time are set together, only when
                    // ScheduledExecTime is present.
                    if (!oDr.IsNull("ScheduledExecTime"))
                    {
                        item._bScheduled = true;
                        item._dtExecution = Convert.ToDateTime(oDr["ScheduledExecTime"]);
                    }
                }
            }

            // Never null.
            return (_RoadsideUnitPlanRequest);
        }
        /// <summary>
        /// Get detector status from database
        /// </summary>
        /// <param name="detectorId"></param>
        /// <param name="tEnd"></param>
        /// <param name="timeWindow">minutes</param>
        /// <returns></returns>
        protected DetectorStatus[] GetDetectorStatus(int detectorId, DateTime tEnd, int timeWindow)
        {
            // The detector reader always sends @detectorId; it has no global overload.
            DbManager _AC = new DbManager();
            DetectorStatus[] arStatus = new DetectorStatus[0];

            // @startTime is taken from DateTime.Now at call time and sent with @nMinutes.
            _AC.AddParameter("@startTime", DateTime.Now);
            _AC.AddParameter("@nMinutes", timeWindow);
            _AC.AddParameter("@detectorId", detectorId);

            // Detector status rows are mapped below.
            DataTable oDt = _AC.ExecuteQuery("GetDetectorStatus");
            if (oDt != null && oDt.Rows.Count > 0)
            {
                // One DetectorStatus per row.
                arStatus = new DetectorStatus[oDt.Rows.Count];
                for (int i = 0; i < oDt.Rows.Count; i++)
                {
                    arStatus[i] = new DetectorStatus();
                    DetectorStatus item = arStatus[i];
                    DataRow oDr = oDt.Rows[i];
                    // Only four fields are read: id, status, description and time.
                    if (!oDr.IsNull("DetectorID"))
                        item._iElementID = Convert.ToInt32(oDr["DetectorID"]);
                    if (!oDr.IsNull("StatusID"))
                        item._iStatusID = Convert.ToInt32(oDr["StatusID"]);
                    if (!oDr.IsNull("StatusDescription"))
                        item._strEventDescription = oDr["StatusDescription"].ToString();
                    if (!oDr.IsNull("StatusTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["StatusTime"]);
                }
            }
            // Never null.
            return (arStatus);
        }

        /// <summary>
        /// Controller status request
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <returns></returns>
        protected ControllerStatusRequest[] GetControllerStatusRequest(int timeWindow)
        {
            // -1 sends no controller filter.
            return GetControllerStatusRequest(timeWindow, -1);
        }

        /// <summary>
        /// Controller status request
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <param name="controllerId"></param>
        /// <returns></returns>
        protected ControllerStatusRequest[] GetControllerStatusRequest(int timeWindow, int controllerId)
        {
            DbManager tAC = new DbManager();
            // Empty default.
            ControllerStatusRequest[] _ControllerStatusRequest = new ControllerStatusRequest[0];

            // Same +10 minute shift on both @startTime and @nMinutes as the controller
            // plan-request reader.
            tAC.AddParameter("@startTime", DateTime.Now.Add(TimeSpan.FromMinutes(10)));
            tAC.AddParameter("@nMinutes", timeWindow + 10);
            if (controllerId >= 0)
                tAC.AddParameter("@controllerId", controllerId);

            // Note the plural query name GetControllerStatusRequests.
            DataTable odt = tAC.ExecuteQuery("GetControllerStatusRequests");
            // Only null is checked here, but a table with zero rows still yields a zero-length
            // array, so the result matches the other readers.
            if (odt != null)
            {
                // Sized to the row count, which may be 0.
                _ControllerStatusRequest = new ControllerStatusRequest[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _ControllerStatusRequest[i] = new ControllerStatusRequest();
                    ControllerStatusRequest item = _ControllerStatusRequest[i];
                    DataRow oDr = odt.Rows[i];
                    if (!oDr.IsNull("Description"))
                        item._strEventDescription = oDr["Description"].ToString();
                    if (!oDr.IsNull("RequestTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["RequestTime"]);
                    if (!oDr.IsNull("UserSoftwareName"))
                        item._strUserSoftware = oDr["UserSoftwareName"].ToString();
                    if (!oDr.IsNull("RequestOK"))
                        item._bRequestOk = Convert.ToBoolean(oDr["RequestOK"]);
                    if (!oDr.IsNull("ControllerID"))
                        item._iElementID = Convert.ToInt32(oDr["ControllerID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    // ControllerStatusID and ControllerOpModeID fill the requested status and mode
                    // fields.
                    if (!oDr.IsNull("ControllerStatusID"))
                        item._iRequestedStatusID = Convert.ToInt32(oDr["ControllerStatusID"]);
                    if (!oDr.IsNull("ControllerOpModeID"))
                        item._iRequestedOpModeID = Convert.ToInt32(oDr["ControllerOpModeID"]);
                    if (!oDr.IsNull("ExternalCode"))
                        item._strExternalCode = oDr["ExternalCode"].ToString();
                    // The scheduled flag is set only with an execution time.
                    if (!oDr.IsNull("ScheduledExecTime"))
                    {
                        item._bScheduled = true;
                        item._dtExecution = Convert.ToDateTime(oDr["ScheduledExecTime"]);
                    }
                }
            }

            // Never null.
            return _ControllerStatusRequest;
        }

        /// <summary>
        /// Get object list for an intersecion
        /// </summary>
        /// <param name="intersectionId"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        protected int[] GetObjectIdList(int intersectionId, string strType)
        {
            DbManager _AC = new DbManager();
            // An empty array is returned unless a known type finds rows.
            int[] arID = new int[0];
            DataTable odt = null;

            // One @intersectionId parameter serves whichever of the three queries runs.
            _AC.AddParameter("@intersectionId", intersectionId);
            // C# string switch compares ordinally, so the match is case-sensitive. Any other
            // string matches no case, leaves odt null, and returns an empty array.
            switch (strType)
            {
                case "Controller":
                    odt = _AC.ExecuteQuery("GetControllerFromIntersection");
                    break;
                case "RoadsideUnit":
                    odt = _AC.ExecuteQuery("GetRoadsideUnitFromIntersection");
                    break;
                case "Detector":
                    odt = _AC.ExecuteQuery("GetDetectorsFromIntersection");
                    break;
            }            
            
            // A null table and zero rows both fall through to the empty default.
            if (odt != null && odt.Rows.Count > 0)
            {
                arID = new int[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    // Only the first column of each row is read, so the query must place the id
                    // there; Convert.ToInt32 throws if that value is DBNull.
                    arID[i] = Convert.ToInt32(odt.Rows[i][0]);
                }
            }

            return arID;
        }

        /// <summary>
        /// Sort in accending order the event list from database
        /// </summary>
        /// <param name="oldList"></param>
        /// <returns></returns>
        protected ObjectEvent[] SortEventList(ObjectEvent[] oldList)
        {
            // Bubble sort by _dtEventTime, repeating full passes until a pass makes no swap.
            bool flagSwap = false;
            int i;
            do
            {
                // Reset on each pass; a pass without swaps ends the loop.
                flagSwap = false;
                // Starting at i = 1 compares each neighbouring pair. For length 0 or 1 the loop
                // never runs, flagSwap stays false and the list is returned untouched.
                for (i = 1; i < oldList.Length; i++)
                {
                    // Swaps only on strictly later times, so equal times are never swapped and the
                    // sort is stable. Example: [10:05, 10:01, 10:03] becomes [10:01, 10:05,
                    // 10:03], then [10:01, 10:03, 10:05]; the next pass makes no swap and stops.
                    if (oldList[i - 1]._dtEventTime > oldList[i]._dtEventTime)
                    {
                        ObjectEvent tmp = oldList[i];
                        oldList[i] = oldList[i - 1];
                        oldList[i - 1] = tmp;
                        flagSwap = true;
                    }
                }
            }
            while (flagSwap);

            // Sorts in place: the array passed in is reordered and the same reference is returned.
            // Every element must be non-null, because _dtEventTime is read from each.
            return oldList;
        }


        /// <summary>
        /// special request (restart) executed for a controller
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <returns></returns>
        protected SpecialRequest[] GetControllerSpecialRequests(int timeWindow)
        {
            // -1 sends no @deviceId.
            return GetControllerSpecialRequests(timeWindow, -1);
        }

        /// <summary>
        /// special request (restart) executed for a controller
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <param name="controllerId"></param>
        /// <returns></returns>
        protected SpecialRequest[] GetControllerSpecialRequests(int timeWindow, int controllerId)
        {
            DbManager tAC = new DbManager();
            // Empty default.
            SpecialRequest[] _SpecialRequest = new SpecialRequest[0];

            // The literal is sent as @deviceType. No @startTime is sent; only @nMinutes bounds the
            // query.
            tAC.AddParameter("@deviceType", "TLC");
            tAC.AddParameter("@nMinutes", timeWindow);
            // Only ids of 0 or more add @deviceId.
            if (controllerId >= 0)
                tAC.AddParameter("@deviceId", controllerId);

            // This named query is shared with the roadside unit reader; only the parameters
            // differ.
            DataTable odt = tAC.ExecuteQuery("GetSpecialRequests");
            // Null-only check; zero rows give a zero-length array.
            if (odt != null)
            {
                _SpecialRequest = new SpecialRequest[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _SpecialRequest[i] = new SpecialRequest();
                    SpecialRequest item = _SpecialRequest[i];
                    DataRow oDr = odt.Rows[i];
                    if (!oDr.IsNull("Description"))
                        item._strEventDescription = oDr["Description"].ToString();
                    if (!oDr.IsNull("RequestTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["RequestTime"]);
                    if (!oDr.IsNull("RequestOK"))
                        item._bRequestOk = Convert.ToBoolean(oDr["RequestOK"]);
                    if (!oDr.IsNull("UserSoftwareName"))
                        item._strUserSoftware = oDr["UserSoftwareName"].ToString();
                    // The device type is set from a column named by the same literal. When that
                    // column holds a non-null value the field is set to the literal; otherwise it
                    // keeps the SpecialRequest default. DataRow.IsNull throws ArgumentException if
                    // the column is absent.
                    if (!oDr.IsNull("TLC"))
                        item._strDeviceType = "TLC";
                    // DeviceID becomes the generic element id.
                    if (!oDr.IsNull("DeviceID"))
                        item._iElementID = Convert.ToInt32(oDr["DeviceID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    if (!oDr.IsNull("CommandType"))
                        item._strCommandType = oDr["CommandType"].ToString();
                    // The scheduled flag and execution time are set together.
                    if (!oDr.IsNull("ScheduledExecTime"))
                    {
                        item._bScheduled = true;
                        item._dtExecution = Convert.ToDateTime(oDr["ScheduledExecTime"]);
                    }
                }
            }

            // Never null.
            return _SpecialRequest;
        }
        /// <summary>
        /// special request (restart) executed for a roadside unit
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <returns></returns>
        protected SpecialRequest[] GetRoadsideUnitSpecialRequests(int timeWindow)
        {
            // -1 sends no @deviceId.
            return GetRoadsideUnitSpecialRequests(timeWindow, -1);
        }

        /// <summary>
        /// special request (restart) executed for a roadside unit
        /// </summary>
        /// <param name="timeWindow">minutes</param>        
        /// <param name="roadsideUnitId"></param>
        /// <returns></returns>
        protected SpecialRequest[] GetRoadsideUnitSpecialRequests(int timeWindow, int roadsideUnitId)
        {
            DbManager tAC = new DbManager();
            // Empty default.
            SpecialRequest[] _SpecialRequest = new SpecialRequest[0];

            // The device-type literal differs from the controller reader, which selects the other
            // device type from the shared query.
            tAC.AddParameter("@deviceType", "RSU");
            tAC.AddParameter("@nMinutes", timeWindow);
            if (roadsideUnitId >= 0)
                tAC.AddParameter("@deviceId", roadsideUnitId);

            // Same named query as the controller special-request reader.
            DataTable odt = tAC.ExecuteQuery("GetSpecialRequests");
            // Zero rows produce an empty array.
            if (odt != null)
            {
                _SpecialRequest = new SpecialRequest[odt.Rows.Count];
                for (int i = 0; i < odt.Rows.Count; i++)
                {
                    _SpecialRequest[i] = new SpecialRequest();
                    SpecialRequest item = _SpecialRequest[i];
                    DataRow oDr = odt.Rows[i];
                    if (!oDr.IsNull("Description"))
                        item._strEventDescription = oDr["Description"].ToString();
                    if (!oDr.IsNull("RequestTime"))
                        item._dtEventTime = Convert.ToDateTime(oDr["RequestTime"]);
                    if (!oDr.IsNull("RequestOK"))
                        item._bRequestOk = Convert.ToBoolean(oDr["RequestOK"]);
                    if (!oDr.IsNull("UserSoftwareName"))
                        item._strUserSoftware = oDr["UserSoftwareName"].ToString();
                    // The field is set to the literal only when the column of that name is
                    // non-null in the row.
                    if (!oDr.IsNull("RSU"))
                        item._strDeviceType = "RSU";
                    if (!oDr.IsNull("DeviceID"))
                        item._iElementID = Convert.ToInt32(oDr["DeviceID"]);
                    if (!oDr.IsNull("IntersectionDescription"))
                        item._strElementDescription = oDr["IntersectionDescription"].ToString();
                    if (!oDr.IsNull("CommandType"))
                        item._strCommandType = oDr["CommandType"].ToString();
                    // A scheduled request carries its execution time.
                    if (!oDr.IsNull("ScheduledExecTime"))
                    {
                        item._bScheduled = true;
                        item._dtExecution = Convert.ToDateTime(oDr["ScheduledExecTime"]);
                    }
                }
            }

            // Never null.
            return _SpecialRequest;
        }

        /// <summary>
        /// Response field
        /// </summary>
        public class WS_Response
        {
            /// <summary>
            /// Public parameterless constructor, which XmlSerializer requires in order to handle
            /// this type in SOAP responses.
            /// </summary>
            public WS_Response()
            { }

            /// <summary>
            /// XmlSerializer writes public fields as elements named after the field. This holds the
            /// controller, roadside unit or detector id from the current-status row.
            /// </summary>
            public int _iObjectId;

            /// <summary>
            /// StatusID of the matched row.
            /// </summary>
            public int _iStatus;

            /// <summary>
            /// OpModeID for controllers; 0 in roadside unit and detector responses, since those
            /// methods never assign it.
            /// </summary>
            public int _iAdditionalStatus;
        }   
    }
