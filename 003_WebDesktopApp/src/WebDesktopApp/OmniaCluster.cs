/*
 * Returns map centroid records from the WS_Gartatro web service as indented JSON text.
 * ProcessRequest reads the type query value and fills a CustomElements wrapper with one
 * CustomElement per data row. It then serializes the wrapper, so a completed reply has the shape
 * {"elements":[...]}. The handler only reads session state and keeps nothing between requests.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

using WebDesktopApp.WS_Gartatro;

using System.Data;
using System.Net.Security;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;


namespace WebDesktopApp
{
    public class OmniaCluster : IHttpHandler, IReadOnlySessionState
    {
        /// <summary>
        /// Shape of one serialized entry; property names are written as declared, so clients read
        /// lower-case id and upper-case X and Y.
        /// </summary>
        public class CustomElement
        {
            public int id { get; set; }
            public string description { get; set; }
            public float X { get; set; }
            public float Y { get; set; }
            public float minResolution { get; set; }
            public float maxResolution { get; set; }
            public string children { get; set; }

        }

        public class CustomElements
        {
            public CustomElements()
            {
                elements = new List<CustomElement>();
            }

            public List<CustomElement> elements { get; set; }


        }
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            // A missing type parameter throws here. Only "centroids" loads data; any other value
            // leaves dt null and yields an empty elements list.
            string requestType = context.Request.QueryString["type"].ToString();
            WS_Gartatro.WS_Gartatro ws_gartatro = new WS_Gartatro.WS_Gartatro();
            DataTable dt = null;

            CustomElements l = new CustomElements();

            if (requestType == "centroids") { dt = ws_gartatro.TSGetMapCentroidMappings(); }

            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    var _et = new CustomElement();

                    // Each numeric column must hold a value, because Convert.ToInt32 and
                    // Convert.ToSingle throw on DBNull, while the ToString calls turn DBNull into
                    // an empty string.
                    _et.id = Convert.ToInt32(r["id"]);
                    _et.description = r["description"].ToString();
                    _et.X = Convert.ToSingle(r["X"]);
                    _et.Y = Convert.ToSingle(r["Y"]);
                    _et.minResolution = Convert.ToSingle(r["minResolution"]);
                    _et.maxResolution = Convert.ToSingle(r["maxResolution"]);
                    _et.children = r["children"].ToString();
                    l.elements.Add(_et);

                }
            }

            context.Response.Write(JsonConvert.SerializeObject(l, Formatting.Indented));
        }


        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
