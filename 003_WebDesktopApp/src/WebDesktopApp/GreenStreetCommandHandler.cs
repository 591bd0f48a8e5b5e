/*
 * Handles JSON requests that start or stop emergency activation of a route, sector or segment for
 * the signed-in user. ProcessRequest runs the base handler, reads request, type and id, and
 * dispatches to one of six methods; any combination it cannot match is answered with an empty JSON
 * array. Each method takes the user id from the session, calls the server web service with an
 * activation flag, records the action through OMNIAPage.LogUserAction and returns an object
 * holding success and the service's integer reply.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class GreenStreetCommandHandler : OmniaBaseHandler
    {
        private HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;

            context.Response.ContentType = "application/json";
            string serializedResponse = null;

            // request=activate|deactivate&type=route|sector|segment

            string request = _context.Request["request"];
            string type = _context.Request["type"];
            // -1 marks a missing or unparsable id, so an explicit id of -1 is treated the same way
            // and gets the empty-array reply.
            int id = -1;

            try
            {
                // Int32.Parse throws on a null, non-numeric or out-of-range id; the bare catch
                // turns each of these into -1.
                id = Int32.Parse(_context.Request["id"]);
            }
            catch
            {
                id = -1;
            }

            // Request and type are compared case-sensitively, so Activate or Route fall through to
            // the empty reply.
            if (id != -1 && !string.IsNullOrEmpty(request) && !string.IsNullOrEmpty(type))
            {
                if (request == "activate")
                {
                    if (type == "route")
                    {
                        serializedResponse = MapStartRoute(id);
                    }
                    else if (type == "sector")
                    {
                        serializedResponse = MapStartSector(id);
                    }
                    else if (type == "segment")
                    {
                        // Unlike id, propagation is parsed without a guard, so a missing or
                        // non-numeric value throws out of ProcessRequest; only 1 turns propagation
                        // on.
                        bool proagate = Int32.Parse(context.Request["propagation"]) == 1;
                        serializedResponse = MapStartSegment(id, proagate);
                    }
                }
                else if (request == "deactivate")
                {
                    if (type == "route")
                    {
                        serializedResponse = MapStopRoute(id);
                    }
                    else if (type == "sector")
                    {
                        serializedResponse = MapStopSector(id);
                    }
                    else if (type == "segment")
                    {
                        serializedResponse = MapStopSegment(id);
                    }
                }
            }


            // Unmatched combinations leave serializedResponse null, so the client gets [] instead
            // of an empty body.
            if (string.IsNullOrEmpty(serializedResponse))
                serializedResponse = "[]";

            context.Response.Write(serializedResponse);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Requires a User stored under currentUser in the session; without one the cast yields
        /// null and reading _iUserID throws. Flag 1 activates, and MapStopRoute sends 0 to the same
        /// operation. The result looks like {"success":true,"msg":3}: success is true whenever the
        /// call returns, and the integer reply is passed through unchanged.
        /// </summary>
        private string MapStartRoute(int routeId)
        {
            JObject serializedResponse = new JObject();

            int userId = ((WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"])._iUserID;
            var serverWS = new OmniaCommunicationService.ServerWSContractsClient();
            int reply = serverWS.EmergencyRouteActivation(routeId, userId, 1);
            Dictionary<string, object> OMAnCU = new Dictionary<string, object>();
            OMAnCU.Add("Emergency Call", "Start");
            OMAnCU.Add("Code", routeId);
            // Start and stop both log the ACTIVATE_EMERGENCYROUTE action; the Emergency Call entry
            // in the details dictionary tells them apart.
            OMNIAPage.LogUserAction("Operation", "ACTIVATE_EMERGENCYROUTE", "Run", "Route", routeId, OMAnCU);
            serializedResponse.Add("success", true);
            serializedResponse.Add("msg", reply);

            return JsonConvert.SerializeObject(serializedResponse);
        }

        private string MapStopRoute(int routeId)
        {
            JObject serializedResponse = new JObject();

            int userId = ((WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"])._iUserID;
            var serverWS = new OmniaCommunicationService.ServerWSContractsClient();
            int reply = serverWS.EmergencyRouteActivation(routeId, userId, 0);
            Dictionary<string, object> OMAnCU = new Dictionary<string, object>();
            OMAnCU.Add("Emergency Call", "Stop");
            OMAnCU.Add("Code", routeId);
            OMNIAPage.LogUserAction("Operation", "ACTIVATE_EMERGENCYROUTE", "Run", "Route", routeId, OMAnCU);
            serializedResponse.Add("success", true);
            serializedResponse.Add("msg", reply);

            return JsonConvert.SerializeObject(serializedResponse);
        }

        /// <summary>
        /// Same pattern as the route methods, using the sector operation and logging the entity as
        /// RouteSector.
        /// </summary>
        private string MapStartSector(int sectorId)
        {
            JObject serializedResponse = new JObject();

            int userId = ((WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"])._iUserID;
            var serverWS = new OmniaCommunicationService.ServerWSContractsClient();
            int reply = serverWS.EmergencySectorActivation(sectorId, userId, 1);
            Dictionary<string, object> OMAnCU = new Dictionary<string, object>();
            OMAnCU.Add("Emergency Call", "Start");
            OMAnCU.Add("Code", sectorId);
            OMNIAPage.LogUserAction("Operation", "ACTIVATE_EMERGENCYROUTE", "Run", "RouteSector", sectorId, OMAnCU);
            serializedResponse.Add("success", true);
            serializedResponse.Add("msg", reply);

            return JsonConvert.SerializeObject(serializedResponse);
        }

        private string MapStopSector(int sectorId)
        {
            JObject serializedResponse = new JObject();

            int userId = ((WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"])._iUserID;
            var serverWS = new OmniaCommunicationService.ServerWSContractsClient();
            int reply = serverWS.EmergencySectorActivation(sectorId, userId, 0);
            Dictionary<string, object> OMAnCU = new Dictionary<string, object>();
            OMAnCU.Add("Emergency Call", "Stop");
            OMAnCU.Add("Code", sectorId);
            OMNIAPage.LogUserAction("Operation", "ACTIVATE_EMERGENCYROUTE", "Run", "RouteSector", sectorId, OMAnCU);
            serializedResponse.Add("success", true);
            serializedResponse.Add("msg", reply);
            return JsonConvert.SerializeObject(serializedResponse);
        }

        /// <summary>
        /// The action is logged before the service call here, so it is recorded even if the call
        /// throws. Start sends 1 when propagation is requested and 2 otherwise.
        /// </summary>
        private string MapStartSegment(int segmentId, bool propagate)
        {
            JObject serializedResponse = new JObject();

            int userId = ((WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"])._iUserID;
            Dictionary<string, object> OMAnCU = new Dictionary<string, object>();
            OMAnCU.Add("Emergency Call", "Start");
            OMAnCU.Add("Code", segmentId);
            OMNIAPage.LogUserAction("Operation", "ACTIVATE_EMERGENCYROUTE", "Run", "RouteSegment", segmentId, OMAnCU);
            var serverWS = new OmniaCommunicationService.ServerWSContractsClient();
            int reply = serverWS.EmergencySegmentActivation(segmentId, userId, propagate ? 1 : 2);
            serializedResponse.Add("success", true);
            serializedResponse.Add("msg", reply);

            return JsonConvert.SerializeObject(serializedResponse);
        }

        /// <summary>
        /// Logs first and then calls the segment operation with flag 0, in the same order as
        /// MapStartSegment.
        /// </summary>
        private string MapStopSegment(int segmentId)
        {
            JObject serializedResponse = new JObject();

            int userId = ((WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"])._iUserID;
            Dictionary<string, object> OMAnCU = new Dictionary<string, object>();
            OMAnCU.Add("Emergency Call", "Stop");
            OMAnCU.Add("Code", segmentId);
            OMNIAPage.LogUserAction("Operation", "ACTIVATE_EMERGENCYROUTE", "Run", "RouteSegment", segmentId, OMAnCU);
            var serverWS = new OmniaCommunicationService.ServerWSContractsClient();
            int reply = serverWS.EmergencySegmentActivation(segmentId, userId, 0);
            serializedResponse.Add("success", true);
            serializedResponse.Add("msg", reply);

            return JsonConvert.SerializeObject(serializedResponse);
        }
    }
}
