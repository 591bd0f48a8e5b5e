namespace WebDesktopApp
{
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.Http;
    using System.Web.Routing;
    using Omnia.WebApi.Controllers;
    using ProjNet.CoordinateSystems;
    using ProjNet.CoordinateSystems.Transformations;
    using ProjNet.IO.CoordinateSystems;

    /// <summary>
    /// The application class of Global.asax. At start it configures log4net and routes
    /// api/{controller}/{action} to the Web API controllers through the session-aware handler.
    /// It also holds the map settings of the map server in use (SwitchMapServer).
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        public enum MapServer
        {
            MAPGUIDE = 1,
            GMAP = 3,
            BING = 20
        }

        /// <summary>
        /// The settings of the map server chosen by SwitchMapServer: MAP_SERVER_TYPE (int) and
        /// MAP_COORDINATES_SYSTEM (WKT of the map's coordinate system). Null until a map server is
        /// chosen.
        /// </summary>
        public static Hashtable OmniaSettings;

        /// <summary>
        /// Chooses the map server the desktop shows; its maps are in web-mercator coordinates
        /// (EPSG:41001).
        /// </summary>
        public static void SwitchMapServer(int mapServerType)
        {
            Hashtable settings = new Hashtable();
            settings["MAP_SERVER_TYPE"] = mapServerType;
            settings["MAP_COORDINATES_SYSTEM"] = OmniaLayer.epsg41001;
            OmniaSettings = settings;
        }

        public static bool IsMapSystemLoaded()
        {
            return OmniaSettings != null && OmniaSettings["MAP_SERVER_TYPE"] != null;
        }

        /// <summary>
        /// Converts WGS84 (longitude, latitude) to the map's coordinate system.
        /// </summary>
        public static ICoordinateTransformation GetCoordinateConverter()
        {
            return CreateTransformation(OmniaLayer.epsg4326, (string)OmniaSettings["MAP_COORDINATES_SYSTEM"]);
        }

        /// <summary>
        /// Converts map coordinates back to WGS84 (longitude, latitude).
        /// </summary>
        public static ICoordinateTransformation GetCoordinateUnConverter()
        {
            return CreateTransformation((string)OmniaSettings["MAP_COORDINATES_SYSTEM"], OmniaLayer.epsg4326);
        }

        public static ICoordinateTransformation CreateTransformation(string fromWkt, string toWkt)
        {
            CoordinateSystem from = (CoordinateSystem)CoordinateSystemWktReader.Parse(fromWkt);
            CoordinateSystem to = (CoordinateSystem)CoordinateSystemWktReader.Parse(toWkt);
            return new CoordinateTransformationFactory().CreateFromCoordinateSystems(from, to);
        }

        /// <summary>
        /// Answers with a page that shows the message and then goes to the url.
        /// </summary>
        public static void ShowRedirectMessage(HttpResponse response, string url, string message)
        {
            response.Clear();
            response.Write("<html><head><meta http-equiv=\"refresh\" content=\"3;url=" + HttpUtility.HtmlAttributeEncode(url) + "\" /></head><body><center><font style=\"font-size: 24px\">"
                + HttpUtility.HtmlEncode(message) + "</font></center></body></html>");
            response.End();
        }

        void Application_Start(object sender, EventArgs e)
        {
            log4net.Config.XmlConfigurator.Configure();
            RouteTable.Routes.MapHttpRoute("OmniaApi", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional })
                .RouteHandler = new MyHttpControllerRouteHandler();
        }

        void Application_End(object sender, EventArgs e) { }

        void Application_Error(object sender, EventArgs e) { }

        void Session_Start(object sender, EventArgs e) { }

        void Session_End(object sender, EventArgs e) { }
    }
}
