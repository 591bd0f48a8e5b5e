/*
 * Answers video wall client requests by calling the WS_Videowall service, chosen by the action
 * parameter. It can return the displets of one perspective, the display list, the perspective
 * list, or the source list with a name filter and paging. It also handles commands that send a
 * perspective to a display or save a perspective's displets. Rows from the returned DataTables are
 * copied into the nested classes and serialized with Json.NET inside OmniaVideoWallResponse, and
 * send and save commands are logged through SaveLog under the session user. Most actions write
 * their body and call Response.End; the others leave text in action, which the method writes at
 * its end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class OmniaVideoWallHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set at the start of every request and read by BuildJSONDisplayList for the session, so
        /// it always refers to the request this instance is currently handling.
        /// </summary>
        HttpContext _context;
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            string respString = string.Empty;
            String action = string.Empty;

            // Without an action parameter nothing is written at all; each value is matched with
            // case-sensitive Equals against the literal names below.
            if (context.Request["action"] != null)
            {
                if (context.Request["action"].Equals("perspectivedispletdata"))
                {
                    _context.Response.ContentType = "application/json";
                    Int32 perspectiveID = 0;
                    // TryParse leaves 0 when perspectiveid is missing or not a number, and that 0
                    // is passed to the service unchanged.
                    Int32.TryParse(_context.Request["perspectiveid"], out perspectiveID);
                    List<NDispletData> items = new List<NDispletData>();
                    Int32[] idx = null;
                    WS_Videowall.WS_Videowall _wsVideoWall = new WS_Videowall.WS_Videowall();
                    idx = _wsVideoWall.DispletsFromPerspective(perspectiveID);
                    // An empty id array skips the data call, so the response is
                    // {"list":[],"Count":0}.
                    if (idx.Length > 0)
                    {
                        DataTable dispData = new DataTable();

                        dispData = _wsVideoWall.DispletsData(idx);
                        foreach (DataRow _item in dispData.Rows)
                        {
                            NDispletData _itemdetails = new NDispletData();
                            // The (Int32) casts unbox directly, so these columns must hold exactly
                            // Int32 or an InvalidCastException is thrown; the coordinates go
                            // through Convert.ToDecimal and accept any numeric column type.
                            _itemdetails.displetId = (Int32)_item["ID"];
                            _itemdetails.name = _item["Name"] as string;
                            _itemdetails.sourceId = (Int32)_item["SourceID"];
                            _itemdetails.x = System.Convert.ToDecimal(_item["X"]);
                            _itemdetails.y = System.Convert.ToDecimal(_item["Y"]);
                            _itemdetails.width = System.Convert.ToDecimal(_item["Width"]);
                            _itemdetails.height = System.Convert.ToDecimal(_item["Height"]);
                            _itemdetails.parentPerspectiveID = (Int32)_item["ParentPerspectiveID"];
                            items.Add(_itemdetails);
                        }
                    }
                    var responseList = new OmniaVideoWallResponse<NDispletData>();
                    responseList.list = items;
                    responseList.Count = items.Count;
                    _context.Response.ContentType = "application/json";
                    _context.Response.Write(JsonConvert.SerializeObject(responseList));
                    // Response.End aborts the request here, so the later action checks and the
                    // write at the end of the method do not run for this action.
                    _context.Response.End();

                }
                if (context.Request["action"].Equals("displaysdata"))
                {
                    _context.Response.ContentType = "application/json";
                    WS_Videowall.WS_Videowall _wsVideoWall = new WS_Videowall.WS_Videowall();

                    DataTable ds = _wsVideoWall.DisplayList();
                    if (ds != null)
                    {
                        // The display list stays in action and is written by the common tail; an
                        // empty string from BuildJSONDisplayList becomes "[]" there.
                        action = BuildJSONDisplayList(ds);
                    }
                }
                if (context.Request["action"].Equals("perspectivedata"))
                {
                    _context.Response.ContentType = "application/json";
                    WS_Videowall.WS_Videowall _wsVideoWall = new WS_Videowall.WS_Videowall();

                    DataTable ds = _wsVideoWall.PerspectiveList();
                    // When the service returns null, no End is reached and the tail writes "[]".
                    if (ds != null)
                    {
                        List<NPerspectiveData> items = new List<NPerspectiveData>();
                        
                        foreach (DataRow _item in ds.Rows)
                        {
                            NPerspectiveData _itemdetails = new NPerspectiveData();
                            _itemdetails.perspectiveId = (Int32)_item["ID"];
                            _itemdetails.name = _item["Name"] as string;
                            _itemdetails.width = System.Convert.ToDecimal(_item["Width"]);
                            _itemdetails.height = System.Convert.ToDecimal(_item["Height"]);
                            _itemdetails.displets = new List<Int32>();
                            _itemdetails.displets = _item["Displets"] as List<Int32>;
                            items.Add(_itemdetails);
                        }

                        var responseList = new OmniaVideoWallResponse<NPerspectiveData>();
                        responseList.list = items;
                        responseList.Count = items.Count;
                        _context.Response.ContentType = "application/json";
                        _context.Response.Write(JsonConvert.SerializeObject(responseList));
                        _context.Response.End();
                    }
                }
                if (context.Request["action"].Equals("sourcesdata"))
                {
                    _context.Response.ContentType = "application/json";

                    // TryParse overwrites the -1 defaults with 0 when start or limit is absent or
                    // not a number, so without the all parameter a request lacking limit gets
                    // Take(0), an empty page.
                    Int32 start = -1;
                    Int32 limit = -1;
                    String name = "";
                    Int32.TryParse(_context.Request["start"], out start);
                    Int32.TryParse(_context.Request["limit"], out limit);


                    if (_context.Request["name"] != null)
                    {
                        name = _context.Request["name"];
                    }


                    // Any value of all, even an empty one, replaces the paging with the first
                    // 10000 matches.
                    if (_context.Request["all"] != null)
                    {
                        start = 0;
                        limit = 10000;
                    }

                    WS_Videowall.WS_Videowall _wsVideoWall = new WS_Videowall.WS_Videowall();

                    DataTable ds = _wsVideoWall.SourceList();
                    if (ds != null)
                    {
                        List<NSourcesData> items = new List<NSourcesData>();
                        
                        foreach (DataRow _item in ds.Rows)
                        {
                            NSourcesData _itemdetails = new NSourcesData();
                            _itemdetails.sourcesId = (Int32)_item["ID"];
                            _itemdetails.sourcesName = _item["Name"] as string;
                            // The name filter is a case-insensitive substring match: for example,
                            // "cam" keeps "Camera 4" and "WebCam". An empty name keeps every row.
                            if (name != "")
                            {
                                if (_itemdetails.sourcesName.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    items.Add(_itemdetails);
                                }
                            }
                            else
                            {
                                items.Add(_itemdetails);
                            }
                        }
                        var responseList = new OmniaVideoWallResponse<NSourcesData>();
                        // Paging happens after filtering: start=20 and limit=10 give matches 21 to
                        // 30, while Count below reports all matches so a client grid can page.
                        List<NSourcesData> itemsList = items.Skip(start).Take(limit).ToList();
                        responseList.list = itemsList;
                        responseList.Count = items.Count;
                        _context.Response.ContentType = "application/json";
                        _context.Response.Write(JsonConvert.SerializeObject(responseList));
                        _context.Response.End();
                    }
                }
                if (context.Request["action"].Equals("senddata")) //send layout to display
                {
                    _context.Response.ContentType = "application/json";
                    Int32 perspectiveID = 0;
                    String display = "";
                    String perspectiveName = "";
                    Int32.TryParse(_context.Request["perspectiveid"], out perspectiveID);
                    display = _context.Request["display"];
                    perspectiveName = _context.Request["perspectivename"];
                    WS_Videowall.WS_Videowall _ws = new WS_Videowall.WS_Videowall();
                    // Only a send that the service reports as successful is logged, with the
                    // display and the perspectivename text exactly as the client sent them.
                    if (_ws.SendPerspectiveToDisplay(perspectiveID, display))
                    {
                        WS_Access.User currentUser = (WS_Access.User)context.Session["currentUser"];

                        List<Object> paramsKeys = new List<object>();
                        List<Object> paramsValues = new List<object>();
                        paramsKeys.Add("Display");
                        paramsValues.Add(display);
                        paramsKeys.Add("Layout");
                        paramsValues.Add(perspectiveName);
                        if (SaveLog("SEND", currentUser._iUserID, paramsKeys, paramsValues))
                        {
                            action = "OK";
                        }
                        else
                        {
                            action = "NOK";
                        }
                    }
                    else
                    {
                        action = "NOK";
                    }
                    // The body is the plain text OK or NOK, although the content type was set to
                    // JSON.
                    _context.Response.Write(action);
                    _context.Response.End();
                }
                if (context.Request["action"].Equals("savedata")) //save layout
                {
                    _context.Response.ContentType = "application/json";
                    Int32 perspectiveID = 0;

                    String displets = "";
                    Int32.TryParse(_context.Request["perspectiveid"], out perspectiveID);
                    displets = _context.Request["displets"];
                    WS_Videowall.WS_Videowall _ws = new WS_Videowall.WS_Videowall();
                    // The displets parameter is a '|'-separated list, split into one string per
                    // entry before being passed to the service.
                    String[] errorString = _ws.UpdatePerspective(perspectiveID, displets.Split('|'));
                    // Element 0 of the returned array is logged as Layout and each later element
                    // as a Source. For example, ["12","5","9"] gives Layout=12, Source=5,
                    // Source=9. An empty array answers NOK.
                    if (errorString.Length > 0)
                    {
                        WS_Access.User currentUser = (WS_Access.User)context.Session["currentUser"];

                        List<Object> paramsKeys = new List<object>();
                        List<Object> paramsValues = new List<object>();
                        String id = errorString[0];
                        paramsKeys.Add("Layout");
                        paramsValues.Add(id);
                        for (int i = 1; i < errorString.Length; i++)
                        {
                            paramsKeys.Add("Source");
                            paramsValues.Add(errorString[i]);
                        }
                        if (SaveLog("SAVE", currentUser._iUserID, paramsKeys, paramsValues))
                        {
                            action = "OK";
                        }
                        else
                        {
                            action = "NOK";
                        }
                        action = "OK";
                    }
                    else
                    {
                        action = "NOK";
                    }
                    _context.Response.Write(action);
                    _context.Response.End();
                }
                // Reached only by actions that did not call Response.End: displaysdata,
                // perspectivedata with a null list, and unknown action names; each of them gets
                // "[]" when it produced nothing.
                if (action == string.Empty)
                {
                    action = "[]";
                }

                context.Response.Write(action);
                context.Response.End();
            }
        }
        /// <summary>
        /// Every exception, including one from creating the service client, is caught and reported
        /// as false, so a logging failure does not reach the caller.
        /// </summary>
        private bool SaveLog(string Operation, int UserID, List<Object> parametersKeys, List<Object> parametersValues)
        {
            bool result = true;
            try
            {
                WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
                // Keys and values are added pairwise by the callers and passed as two parallel
                // arrays, under the fixed category VIDEOWALL_COMMAND and kind Update.
                wsAccess.LogUserAction(UserID, "VIDEOWALL_COMMAND",
                                                                Operation, "Update"
                                                                , "", -1, parametersKeys.ToArray(),
                                                                parametersValues.ToArray());
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Produces [{"displayID":..,"displayName":..},...] from the ID and Name columns; returns
        /// "" when the session is null or any row fails to convert, because the exception is
        /// swallowed.
        /// </summary>
        private string BuildJSONDisplayList(DataTable dt)
        {
            RTL rtl = new RTL(_context.Session);

            String result = "";

            JArray data = new JArray();
            try
            {
                if (_context.Session != null)
                {
                    foreach (DataRow _item in dt.Rows)
                    {
                        JObject obj = new JObject();

                        obj.Add("displayID", (int)_item["ID"]);
                        obj.Add("displayName", _item["Name"] as String);
                        data.Add(obj);
                    }

                    result = JsonConvert.SerializeObject(data);
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }
        /// <summary>
        /// Returns true when any role string equals "ADM" exactly (case-sensitive); returns false
        /// otherwise, including when reading the role list throws, e.g. for a null user.
        /// </summary>
        private bool isADM(WS_Access.User user)
        {
            try
            {
                foreach (String _strR in user._vUserRoles)
                {
                    if (_strR.Equals("ADM")) return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Serialized as {"list":[...],"Count":n}. In sourcesdata, Count is the number of matches
        /// before paging; in the other actions it equals the list length.
        /// </summary>
        public class OmniaVideoWallResponse<T>
        {
            public List<T> list { get; set; }
            public Int32 Count { get; set; }

        }
        public class NSourcesData
        {
            public Int32 sourcesId { get; set; }
            public string sourcesName { get; set; }
        }
        public class NPerspectiveData
        {
            public Int32 perspectiveId { get; set; }
            public string name { get; set; }
            public decimal height { get; set; }
            public decimal width { get; set; }
            public List<Int32> displets { get; set; }
            
        }
        public class NDispletData
        {
            public Int32 displetId { get; set; }
            public Int32 sourceId { get; set; }
            public string name { get; set; }
            public decimal height { get; set; }
            public decimal width { get; set; }
            public decimal x { get; set; }
            public decimal y { get; set; }
            public Int32 parentPerspectiveID { get; set; }
            
        }
    }
}
