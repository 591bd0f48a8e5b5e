using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;
using System.Data;
using WebDesktopApp.WS_Search;
using Omnia.Util;
using WebDesktopApp.OmniaCommunicationService;

namespace Omnia.WebApi.Controllers
{
    /// <summary>
    /// Web API actions for the logged user's dashboard views and contents, camera map search,
    /// controller status refresh and external code lookup.
    /// </summary>
    public class UIController : OmniaBasicController
    {
        #region Inner_Classes
        /// <summary>
        /// Inner class representing a view content for Omnia Web App API
        /// </summary>
        public class ViewContent
        {
            /// <summary>
            /// Integer serving as unique ID for the view content
            /// </summary>
            public Int32 ContentId;
            /// <summary>
            /// String serving as title of the view content
            /// </summary>
            public String Title;
            /// <summary>
            /// String containing the URL which will be loaded as content 
            /// </summary>
            public String Url;
            /// <summary>
            /// X-coordinate of the top left corner of the view content
            /// </summary>
            public String X;
            /// <summary>
            /// Y-coordinate of the top left corner of the view content
            /// </summary>
            public String Y;
            /// <summary>
            /// Integer value the the width of the view content
            /// </summary>
            public String Width;
            /// <summary>
            /// Integer value the the height of the view content
            /// </summary>
            public String Height;
            /// <summary>
            /// Integer referring to the OmniaCore_Class.ClassID (Z1.5s) of  view content (if any)
            /// </summary>
            public Int32? ObjectID;
            /// <summary>
            /// Integer referring to the OmniaCore_ClassType.TypeID (MAP,...)of the object shown in the view content (if any)
            /// </summary>
            public Int32? ObjectTypeID;
        }

        /// <summary>
        /// Inner class representing the visual and informational content of a view for Omnia Web App
        /// </summary>
        public class View
        {
            /// <summary>
            /// Integer referring to the OmniaCore_View.ViewID
            /// </summary>
            public Int32 ViewId { get; set; }
            /// <summary>
            /// String referring to the OmniaCore_View.Title
            /// </summary>
            public String Title { get; set; }
            /// <summary>
            /// String referring to the OmniaCore_View.LayoutId
            /// </summary>
            public String LayoutId { get; set; }
            /// <summary>
            /// Collection of ViewContent objects 
            /// </summary>
            public List<ViewContent> Contents { get; set; }
        }
        #endregion

        #region Function
        /// <summary>
        /// Rerieves the current logged UserID from the current Session
        /// </summary>
        /// <returns>Integer, identifying the ID of the logged user</returns>
        public Int32 UserID()
        {
            HttpSessionState session = HttpContext.Current.Session;

            if (session["currentUser"] == null)
            {
                // HttpResponseException makes Web API answer with 401 instead of a server error
                // when no user is stored in the session.
                throw new HttpResponseException(HttpStatusCode.Unauthorized);
            }

            return ((WebDesktopApp.WS_Access.User)session["currentUser"])._iUserID;
        }

        /// <summary>
        /// Gets the culture used in current session of the user
        /// </summary>
        /// <returns>A string with the culture(language) used in this session</returns>
        private String GetClientCulture()
        {
            // Falls back to "en" when there is no session or no culture stored in it.
            var culture = "en";
            HttpSessionState session = HttpContext.Current.Session;
            if(session != null && session["Culture"] != null)
            {
                culture = session["Culture"].ToString();
            }

            return culture;
        }
        #endregion

        #region Actions
        /// <summary>
        /// Sets the view content configurations for the view content with the passed Id.
        /// </summary>
        /// <param name="id">Unique Id indentifying the view content in which we want to change th configurations</param>
        /// <param name="x">Integer specifying the new position in the x-axis</param>
        /// <param name="y">Integer specifying the new position in the y-axis</param>
        /// <param name="width">Integer specifying the new width of the view content</param>
        /// <param name="height">Integer specifying the new height of the view content</param>
        /// <returns>A boolean specifying if the configurations were succesfully updated or not</returns>
        [ActionName("setuserwidgetconfigs")]
        public bool getIfViewContentConfig(int id, String x, String y, String width, String height)
        {
            WS_Access2 ws_access = new WS_Access2();
            // Position and size go to the service as the raw strings received, and its result is
            // returned unchanged.
            return ws_access.SetUserViewContentSettings(id, x, y, width, height);
        }

        /// <summary>
        /// Adds a view content with the given parameters to the current view of the logged user
        /// </summary>
        /// <param name="title">Title of the new view content</param>
        /// <param name="url">URL loaded as content of the new view content</param>
        /// <param name="viewid">Id of the view to which the content is added</param>
        /// <param name="x">Integer specifying the new position in the x-axis</param>
        /// <param name="y">Integer specifying the new position in the y-axis</param>
        /// <param name="width">Integer specifying the new width of the view content</param>
        /// <param name="height">Integer specifying the new height of the view content</param>
        /// <returns>A boolean specifying if the user had permissions and the content was succesfully added</returns>
        [ActionName("adduserwidget")]
        public bool getIfViewContent(String title, String url, Int32 viewid, String x, String y, String width, String height)
        {
            WS_Access2 ws_access = new WS_Access2();
            return ws_access.AddUserViewContent(title, url, viewid, x, y, width, height);
        }

        /// <summary>
        /// Retrieves all configurated views and contents of the logged user
        /// </summary>
        /// <returns>List<View> containing all view configurations of the logged user</returns>
        [HttpGet]
        [ActionName("getuserviewconfigs")]
        public List<View> getViewByUser()
        {
            WS_Access2 ws_access = new WS_Access2();
            List<View> views = new List<View>();

            // UserID throws 401 here before any view is fetched when no user is logged in.
            DataTable dashViews = ws_access.GetUserDashViews(this.UserID());

            //transform all views
            if (dashViews != null)
            {
                foreach (DataRow viewRow in dashViews.Rows)
                {
                    View view = new View { ViewId = Convert.ToInt32(viewRow["ViewId"]), Title = viewRow["Title"] != DBNull.Value ? viewRow["Title"].ToString() : string.Empty, LayoutId = viewRow["layoutId"].ToString() };
                    // One service call per view, so the number of calls grows with the number of
                    // views.
                    DataTable viewContents = ws_access.GetUserContentsByView(view.ViewId);
                    List<ViewContent> viewContentCollections = new List<ViewContent>();

                    //transform all view contents for this specific views
                    foreach (DataRow dr in viewContents.Rows)
                    {
                        var viewContent = new ViewContent();
                        viewContent.ContentId = Convert.ToInt32(dr["ViewContentId"]);
                        viewContent.Title = dr["Title"] != DBNull.Value ? dr["Title"].ToString() : "";
                        // Size and position stay strings; a DBNull value becomes an empty string.
                        viewContent.Width = dr["ContentWidth"].ToString();
                        viewContent.Height = dr["ContentHeight"].ToString();
                        viewContent.X = dr["ViewX"].ToString();
                        viewContent.Y = dr["ViewY"].ToString();

                        //Set null if value is DBNull, otherwise convert to int value
                        if (dr["ObjectID"] != DBNull.Value)
                        {
                            // Unboxing requires the column to hold exactly an Int32; any other
                            // numeric type throws InvalidCastException.
                            viewContent.ObjectID = new int?((int)dr["ObjectID"]);
                        }

                        if (dr["ObjectTypeID"] != DBNull.Value)
                        {
                            viewContent.ObjectTypeID = new int?((int)dr["ObjectTypeID"]);
                        }

                        viewContent.Url = dr["Url"] != DBNull.Value ? dr["Url"].ToString() : "";
                        if (!string.IsNullOrEmpty(viewContent.Url))
                        {
                            // Placeholders are matched case-sensitively. With user 42,
                            // "map?u={USERID}" becomes "map?u=42".
                            viewContent.Url = viewContent.Url.Replace("{USERID}", UserID().ToString());

                            //also if there is object id we need to replace it
                            if(viewContent.ObjectID != null)
                            {
                                // Without an ObjectID, "{OBJECTID}" stays in the URL literally.
                                viewContent.Url = viewContent.Url.Replace("{OBJECTID}", viewContent.ObjectID.ToString());
                            }

                            //replace culture
                            viewContent.Url = viewContent.Url.Replace("{GARTATRO_LANG}", GetClientCulture());
                        }

                        //create constructed view content
                        viewContentCollections.Add(viewContent);
                    }

                    // A view without contents gets an empty list, never null.
                    view.Contents = viewContentCollections;
                    //add the view to the collection
                    views.Add(view);
                }
            }

            // Empty list when the service returns no table.
            return views;
        }

        /// <summary>
        /// Returns cameras within radius of the point, nearest first. With distances 3, 12 and 5
        /// and radius 10, the result is 3 then 5. Field&lt;T&gt; throws if an ID, Lat or Lon value
        /// is DBNull.
        /// </summary>
        [ActionName("findmap")]
        public object GetSearchMap(double lat, double lon, int radius)
        {
            WebDesktopApp.WS_Search.WS_Search ws_search = new WebDesktopApp.WS_Search.WS_Search();

            //get all cameras data
            DataTable dt = ws_search.GetMapObjectsByType("Camera");

            //LINQ query to narrow results
            dynamic retVal = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                retVal = dt.AsEnumerable().Select(d => new {
                    ObjectID = d.Field<int>("ObjectID"),
                    ExternalCode = d.Field<string>("ExternalCode"),
                    Description = d.Field<string>("Description"),
                    distance = Locations.GetDistance(lat, lon, d.Field<double>("Lat"), d.Field<double>("Lon")),
                })
                .Where(x => x.distance <= radius)
                .OrderBy(x => x.distance).ToList();
            }

            // With no rows, result is null and resultCount is 0. With rows but none in range,
            // result is an empty list and resultCount is also 0.
            return new { result = retVal, resultCount = retVal?.Count ?? 0 };
        }

        [ActionName("executecontrollerstatusrefresh")]
        public bool getExecuteControllerStatusRefresh(string guid)
        {
            // Any failure, including a guid string that does not parse or a service error, is
            // reported as false.
            try
            {
                WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient client = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                Guid p = new Guid(guid);
                return client.RequestControllerStatus(p);
            }
            catch { }
            return false;
        }

        [ActionName("retrivevmscode")]
        [HttpGet]
        public string retriveVmsCode(string id)
        {
            WebDesktopApp.WS_Search.WS_Search wSearch = new WebDesktopApp.WS_Search.WS_Search();
            string retVal = "";
            System.Data.DataTable dt = wSearch.GetVmsExternalCode(id);

            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is used; an empty string is returned when nothing matches.
                retVal = dt.Rows[0]["ExternalCode"].ToString();
            }
            return retVal;
        }
        #endregion
    }
}
