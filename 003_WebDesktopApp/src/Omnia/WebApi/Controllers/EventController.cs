/*
 * Serves event data to the web client: the selectable event types, creation of ordinary and
 * Gartatro events, the statuses an event may move to next, two extended status flags, and storage
 * of status changes. Each action builds its own web-service client for the call. The acting user
 * is read from the session entry "currentUser", which the base controller's Initialize has already
 * checked for null. GetEventTypeList feeds both the typelist action and PostAddEvent, which turns
 * the numeric type into an upper-cased name. Status labels come from the EventReport global
 * resources through GetStatusString.
 */
using Omnia.WebApi.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.WebHost;
using System.Web.Routing;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;
using System.Data;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Status;
using WebDesktopApp.WS_Gartatro;

namespace Omnia.WebApi.Controllers
{
    public class EventController : OmniaBasicController
    {
        private class Text_Description
        {
            public string id { get; set; }
            public string text { get; set; }
        }

        /// <summary>
        /// Id and text pair that the type and status lists serialize as {id, text} items.
        /// </summary>
        private class Id_Description
        {
            public int id { get; set; }
            public string text { get; set; }
        }

        /// <summary>
        /// Request body of addevent; lat and lon pick the area, and typeid must be one of the types
        /// kept by GetEventTypeList.
        /// </summary>
        public class NewEvent
        {
            public int typeid;
            public DateTime time;
            public string desc;
            public double lat;
            public double lon;
            public int cameraid;
        }

        // Gartatro Event
        public class NewGartatroEvent
        {
            public int typeid;
            public DateTime time;
            public string desc;
            public double lat;
            public double lon;
            public int eventInstanceId;
            public string eventCode;
        }

        /// <summary>
        /// Request body of addstatus; the mistic fields are optional, and typeid and
        /// alarminstanceid are used only to decide on and send the acknowledgement.
        /// </summary>
        public class Event
        {
            public int eventid;
            public int statusid;
            public string note;
            public int? misticeventinstanceid;
            public string misticeventcode;
            public bool? activatevms;
            public bool? dispatchtpd;
            public int alarminstanceid;
            public int typeid;
        }

        /// <summary>
        /// Returns {list, cant}, where cant is the item count, the same shape that GetStatus
        /// returns.
        /// </summary>
        [System.Web.Http.ActionName("typelist")]
        public Object GetTypeList()
        {
            List<Id_Description> myList = GetEventTypeList();
            return new { list = myList, cant = myList.Count };
        }

        [System.Web.Http.ActionName("addevent")]
        public int PostAddEvent(NewEvent evt)
        {
            // Stays -1 when AddEvent throws, so the caller can tell failure from a stored event.
            int retval = -1;

            WebDesktopApp.WS_Configuration.WS_Configuration LocationLookupService = new WebDesktopApp.WS_Configuration.WS_Configuration();

            // The area is derived from the coordinates by the service before the event is stored.
            int areaID = LocationLookupService.GetEventAreaID(evt.lat, evt.lon);

            // First throws if typeid is not in the filtered list; this runs outside the try, so
            // such a request fails with an exception instead of returning -1.
            string type = GetEventTypeList()
                            .Where(d => d.id == evt.typeid)
                            .Select(d => d.text)
                            .First()
                            .ToUpper();

            WebDesktopApp.WS_Access.User usr = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

            try
            {
                // The service's return value becomes the action's result; the last argument is
                // always an empty string.
                retval = LocationLookupService.AddEvent(evt.lat, evt.lon, evt.desc, type, evt.typeid, areaID, evt.time, evt.cameraid, usr._iUserID, string.Empty);
            }
            catch
            {
            }

            return retval;
        }


        // Gartatro Event
        [System.Web.Http.ActionName("addmisticevent")]
        public bool PostAddGartatroEvent(NewGartatroEvent evt)
        {
            // Returns false only when AddGartatroEvent throws. The area lookup and the session read
            // run outside the try and can still throw.
            WebDesktopApp.WS_Configuration.WS_Configuration LocationLookupService = new WebDesktopApp.WS_Configuration.WS_Configuration();

            int areaID = LocationLookupService.GetEventAreaID(evt.lat, evt.lon);

            // Information about the logged in user
            WebDesktopApp.WS_Access.User usr = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
           
            try
            {
                // The return value of AddGartatroEvent is not read, so true means only that the
                // call did not throw.
                LocationLookupService.AddGartatroEvent(evt.eventInstanceId, evt.lat, evt.lon, evt.desc, evt.eventCode, evt.typeid, areaID, evt.time, usr._iUserID, string.Empty);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the full type table and keeps only the ids in a fixed set; a null table gives an
        /// empty list.
        /// </summary>
        private List<Id_Description> GetEventTypeList()
        {
            List<Id_Description> myList = new List<Id_Description>();

            WebDesktopApp.WS_Configuration.WS_Configuration LocationLookupService = new WebDesktopApp.WS_Configuration.WS_Configuration();

            DataTable dt = LocationLookupService.GetEventTypeList();

            if (dt != null)
            {
                // Types not in this set never appear in typelist and make PostAddEvent's First
                // throw.
                int[] myInClause = { 1, 11, 12, 15, 16, 19, 22, 24, 25, 27, 32, 33 };
                // Field<int> throws on a DBNull EventTypeID, and the exception is not caught here.
                var result = from x in dt.AsEnumerable()
                             where myInClause.Contains(x.Field<int>("EventTypeID"))
                             select new Id_Description() { id = x.Field<int>("EventTypeID"), text = x.Field<string>("Name") };

                if (result != null)
                {
                    myList = result.ToList();
                }
            }

            return myList;
        }

        /// <summary>
        /// Gives the statuses an event in statusid may move to. For example, statusid 1 with typeid
        /// 6 yields 2 and 4, and any other typeid also yields 5; an unknown statusid yields an
        /// empty list with cant 0.
        /// </summary>
        [System.Web.Http.ActionName("status")]
        public Object GetStatus(int statusid, int typeid)
        {
            List<Id_Description> myList = new List<Id_Description>();

            switch (statusid)
            {
                case 1: //New
                    myList.Add(new Id_Description() { id = 2, text = GetStatusString(2) });
                    myList.Add(new Id_Description() { id = 4, text = GetStatusString(4) });
                    if (typeid != 6)
                        myList.Add(new Id_Description() { id = 5, text = GetStatusString(5) });
                    break;
                // Closed, Expired, Rejected and Solved each offer only Reopened (7).
                case 2: //Closed
                    myList.Add(new Id_Description() { id = 7, text = GetStatusString(7) });
                    break;
                case 3: //Expired
                    myList.Add(new Id_Description() { id = 7, text = GetStatusString(7) });
                    break;
                case 4: //Rejected
                    myList.Add(new Id_Description() { id = 7, text = GetStatusString(7) });
                    break;
                // Active offers itself (5) and Solved (6).
                case 5: //Active
                    myList.Add(new Id_Description() { id = 5, text = GetStatusString(5) });
                    myList.Add(new Id_Description() { id = 6, text = GetStatusString(6) });
                    break;
                case 6: //Solved
                    myList.Add(new Id_Description() { id = 7, text = GetStatusString(7) });
                    break;
                case 7: //Reopened
                    myList.Add(new Id_Description() { id = 2, text = GetStatusString(2) });
                    myList.Add(new Id_Description() { id = 4, text = GetStatusString(4) });
                    if (typeid != 6)
                        myList.Add(new Id_Description() { id = 5, text = GetStatusString(5) });
                    break;
            }
            return new { list = myList, cant = myList.Count };
        }

        /// <summary>
        /// Maps a status id to its localized label from the EventReport resources; ids outside 1 to
        /// 7 give an empty string, and a missing resource key makes ToString throw.
        /// </summary>
        private string GetStatusString(int statusID)
        {
            switch (statusID)
            {
                case 1:
                    return HttpContext.GetGlobalResourceObject("EventReport", "New").ToString();
                case 2:
                    return HttpContext.GetGlobalResourceObject("EventReport", "Closed").ToString();
                case 3:
                    return HttpContext.GetGlobalResourceObject("EventReport", "Expired").ToString();
                case 4:
                    return HttpContext.GetGlobalResourceObject("EventReport", "Rejected").ToString();
                case 5:
                    return HttpContext.GetGlobalResourceObject("EventReport", "Active").ToString();
                case 6:
                    return HttpContext.GetGlobalResourceObject("EventReport", "Solved").ToString();
                case 7:
                    return HttpContext.GetGlobalResourceObject("EventReport", "Reopened").ToString();
            }

            return "";
        }

        [System.Web.Http.ActionName("extended")]
        public Object GetExtended(int stexid)
        {
            WebDesktopApp.WS_Status.WS_Status2 EventService = new WebDesktopApp.WS_Status.WS_Status2();

            DataTable dt = EventService.GetEventExtendedInfo(stexid);

            if (dt != null)
            {
                // Keeps only column ids 1 and 2 and parses ColumnValue's text with Boolean.Parse,
                // so a row (1, "True") becomes {id: 1, value: true}, while text other than true or
                // false throws FormatException.
                var result = from d in dt.AsEnumerable()
                             where d.Field<int>("EventStatusExtColumnID").Equals(1)
                             || d.Field<int>("EventStatusExtColumnID").Equals(2)
                             select new { id = d.Field<int>("EventStatusExtColumnID"), value = Boolean.Parse(d.Field<Object>("ColumnValue").ToString()) };


                return result.ToList();
            }

            // Without a table the action returns the text "[]" rather than a list.
            return "[]";
        }

        /// <summary>
        /// Returns false for any exception, including one raised after the status was already
        /// stored or the Gartatro event closed.
        /// </summary>
        [System.Web.Http.ActionName("addstatus")]
        public bool PostAddStatus(Event evt)
        {

            WebDesktopApp.WS_Configuration.WS_Configuration LocationLookupService = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // gartatro related events and also to call the GartatroService                       
            WebDesktopApp.WS_Gartatro.WS_Gartatro GartatroService = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

            // Information about the logged in user
            WebDesktopApp.WS_Access.User usr = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

            try
            {
               
                
                // The status time is the server clock, not a client value. After storing, a Solved
                // (6) status with both a Gartatro instance id and code also closes the Gartatro event.
                // &= does not short-circuit, so CloseEvent runs even when storing returned false,
                // and a false from either call makes the result false.
                bool result = LocationLookupService.AddEventStatus(evt.eventid, DateTime.Now, evt.statusid, evt.note, usr._iUserID,
                                                                            evt.misticeventinstanceid,
                                                                            evt.misticeventcode,
                                                                            evt.activatevms,
                                                                            evt.dispatchtpd);
                                // GARTATRO
                if (evt.statusid == 6 && evt.misticeventinstanceid.HasValue && !string.IsNullOrEmpty(evt.misticeventcode))
                // call gartatro service
                    result &= GartatroService.CloseEvent(evt.misticeventinstanceid.Value, evt.misticeventcode);

                // SENDING ACK BACK TO HIT CENTER 
                if (evt.statusid == 2 && evt.typeid == 6)
                {
                    // The acknowledgement is sent only for a Closed (2) status on type 6 events
                    // and carries alarminstanceid; its outcome does not change the returned
                    // result.
                    WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient commClient =
                        new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                    commClient.SendHitAck(evt.alarminstanceid);
                }

                return result;
            }
            catch
            {                
            }

            // Reached only when a call inside the try threw.
            return false;
        }
    }
}
