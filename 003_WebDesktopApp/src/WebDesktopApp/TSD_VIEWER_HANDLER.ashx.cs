/*
 * Serves time-space diagram data as JSON for two actions chosen by the "action" request value.
 * Both actions load one configuration's view settings through the WS_TimeSpaceDiagram service and
 * turn each row into a GroupListData that carries a running absolute distance. "getHistory" also
 * attaches the signal states that WS_TrafficData2 returns for a time window around a requested
 * start. Results are wrapped in TSDViewerResponse, serialized with Json.NET, and written out, and
 * then the response is flushed and ended for any action value.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Data;
using WebDesktopApp;
using WebDesktopApp.WS_Access;
using Newtonsoft.Json;
using WebDesktopApp.WS_TimeSpaceDiagram;
using WebDesktopApp.WS_TrafficData;

namespace WebDesktopApp
{
    /// <summary>
    /// Handler returning time-space diagram data as JSON
    /// </summary>
    public class TSDViewerHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set at the start of every ProcessRequest call so that both branches and the final
        /// Flush/End reach the current request's Request and Response.
        /// </summary>
        HttpContext _context;
        const int MINUTES_HISTORY = 3;

        public override void ProcessRequest(HttpContext context)
        {
            // Base processing runs before any action is read.
            base.ProcessRequest(context);

            _context = context;
            String action = _context.Request["action"];

            if (action == "getIntersections")
            {
                _context.Response.ContentType = "application/json";
                WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram _TSD = new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();
                // If the session has no currentUser entry, the cast yields null and this branch
                // writes nothing, so the response body stays empty.
                WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                OmniaUserRights.GetRightsFromSession(context.Session);

                int configurationID = 0;
                // A missing or non-numeric configurationId leaves configurationID at 0, and that
                // value is still passed to the service.
                int.TryParse(_context.Request["configurationId"], out configurationID);

                if (currentUser != null)
                {
                    DataTable dt = _TSD.TSDCanvasGetViewSettings(configurationID, -1, -1, -1);

                    if (dt != null)
                    {
                        List<GroupListData> groups = new List<GroupListData>();
                        int absoluteDistance = 0;

                        // Rows keep the order the service returns them in. The unboxing casts
                        // below need each column's exact type, so a DBNull or differently typed
                        // value throws.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            GroupListData gld = new GroupListData();
                            gld.ControllerID = (Int32)dr["ControllerID"];
                            gld.ProgressID = (Int32)dr["ProgressID"];
                            gld.Direction = (Byte)dr["Direction"];
                            gld.Distance = (Int32)dr["Distance"];
                            gld.Velocity = (Int32)dr["Velocity"];
                            gld.ViewOrder = (Int32)dr["ViewOrder"];
                            gld.GroupDesc = (String)dr["LabelDesc"];
                            // AbsoluteDistance is the running sum of Distance up to and including
                            // this row. For example, distances 0, 200 and 350 give 0, 200 and 550.
                            absoluteDistance = absoluteDistance + (Int32)dr["Distance"];
                            gld.AbsoluteDistance = absoluteDistance;
                            // This handler only ever sets Status to -1.
                            gld.Status = -1;
                            groups.Add(gld);
                        }

                        TSDViewerResponse<GroupListData> om = new TSDViewerResponse<GroupListData>();
                        om.list = groups;
                        om.Count = groups.Count;

                        _context.Response.Write(JsonConvert.SerializeObject(om));
                    }
                }

            }
            else if (action == "getHistory")
            {
                WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram _TSD = new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();
                WebDesktopApp.WS_TrafficData.WS_TrafficData2 _TrafficData = new WS_TrafficData.WS_TrafficData2();

                int configurationID = 0;
                int.TryParse(_context.Request["configurationId"], out configurationID);

                DateTime requestedDate = new DateTime();
                try
                {
                    // If startDate is missing or unparsable, the exception is only written to the
                    // console. requestedDate then keeps DateTime's default value and the request
                    // carries on with it.
                    requestedDate = DateTime.Parse(_context.Request["startDate"], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ess)
                {
                    Console.Write(ess.Message);
                }

                // The history runs for three minutes from the requested start.
                DateTime endHistory = requestedDate.AddMinutes(3);

                DataTable dt = _TSD.TSDCanvasGetViewSettings(configurationID, -1, -1, -1);

                List<GroupListData> groups = new List<GroupListData>();

                if (dt != null)
                {
                    int absoluteDistance = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        GroupListData gld = new GroupListData();
                        gld.ControllerID = (Int32)dr["ControllerID"];
                        gld.ProgressID = (Int32)dr["ProgressID"];
                        gld.Direction = (Byte)dr["Direction"];
                        gld.Distance = (Int32)dr["Distance"];
                        gld.Velocity = (Int32)dr["Velocity"];
                        gld.ViewOrder = (Int32)dr["ViewOrder"];
                        gld.GroupDesc = (String)dr["LabelDesc"];
                        absoluteDistance = absoluteDistance + (Int32)dr["Distance"];
                        gld.AbsoluteDistance = absoluteDistance;
                        gld.Status = -1;
                        groups.Add(gld);
                    }
                }


                foreach (GroupListData gld in groups)
                {
                    // The window sent to the service is widened by five minutes on each side. A
                    // start of 10:00 asks for 09:55 to 10:08.
                    var states = _TrafficData.GetSignalStates(gld.ControllerID, gld.ProgressID, requestedDate.AddMinutes(-5), endHistory.AddMinutes(5));


                    foreach (string row1 in states)
                    {
                        // Each state string is parsed by the SignalStatus constructor. StatusArray
                        // is created only when the first state arrives, so a group with no states
                        // is serialized with a null StatusArray.
                        var d = new CommonLibrary.SignalStatus(row1);

                        if (gld.StatusArray == null)
                        {
                            gld.StatusArray = new List<CommonLibrary.SignalStatus>();
                        }
                        gld.StatusArray.Add(d);
                    }

                }



                TSDViewerResponse<GroupListData> om = new TSDViewerResponse<GroupListData>();
                om.list = groups;
                om.Count = groups.Count;
                _context.Response.Write(JsonConvert.SerializeObject(om));

            }

            // This runs after any action, including an unknown or missing one, which ends the
            // request with an empty body.
            _context.Response.Flush();
            _context.Response.End();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }



        /// <summary>
        /// Envelope serialized to the client: list carries the items and Count repeats the list's
        /// length.
        /// </summary>
        public class TSDViewerResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }


        /// <summary>
        /// One diagram group as sent to the client. Direction is read from a byte column but
        /// exposed as int, and StatusArray is filled only by the history action.
        /// </summary>
        public class GroupListData
        {
            public String GroupDesc { get; set; }
            public int ControllerID { get; set; }
            public int ProgressID { get; set; }
            public int Direction { get; set; }
            public int Distance { get; set; }
            public int Velocity { get; set; }
            public int ViewOrder { get; set; }
            public int Status { get; set; }
            public int AbsoluteDistance { get; set; }
            public List<CommonLibrary.SignalStatus> StatusArray{get;set;}

        }
    }
}
