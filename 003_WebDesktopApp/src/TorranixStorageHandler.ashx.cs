/*
 * Answers a text/plain request whose "request" parameter selects the data to return. The only case
 * handled is "cameradata" for a session user, which returns a JSON array with at most one camera
 * object built from the first row of the configuration service's camera details. Every other
 * request returns "[]".
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;

public class TorranixStorageHandler : OmniaBaseHandler
{
    private HttpContext _context;

    public override void ProcessRequest(HttpContext context)
    {
        // Base handling runs before this handler reads the request.
        base.ProcessRequest(context);
        
        _context = context;
        
        _context.Response.ContentType = "text/plain";

        string output = string.Empty;

        if (_context.Request["request"] != null)
        {
            string request = _context.Request["request"].ToString();
				    WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 ws_Diagnostic = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();

            User user = (User)System.Web.HttpContext.Current.Session["currentUser"];

            if (request == "cameradata" && user != null)
            {
                // A missing cameraid is passed to the service as -1, while a non-numeric value
                // makes Convert.ToInt32 throw.
                int cameraId = -1;

                if (_context.Request["cameraid"] != null)
                {
                    cameraId = Convert.ToInt32(_context.Request["cameraid"]);
                }

                WS_Configuration ws_Config = new WS_Configuration();

                DataTable wsRes = ws_Config.WGetCameraDetails(user._iUserID, cameraId);

                JArray jCameraArray = new JArray();

                if (wsRes != null)
                {
                    // Only the first row is read, and Description repeats ExternalCode.
                    string externalCode = wsRes.Rows[0]["ExternalCode"] as string;
                    string cameraSource = wsRes.Rows[0]["CameraSource"] as string;
                    
                    JObject jCameraInfo = new JObject();
                    jCameraInfo.Add("ExternalCode", externalCode);
                    jCameraInfo.Add("Description", externalCode);
                    jCameraInfo.Add("CameraSource", cameraSource);
                    

                    jCameraArray.Add(jCameraInfo);
                }

                output = JsonConvert.SerializeObject(jCameraArray);
            }
        }

        // An empty output becomes "[]", so callers always receive a JSON array.
        if (output == string.Empty)
        {
            output = "[]";
        }

        _context.Response.Write(output);
    }

    public bool IsReusable
    {
        get
        {
            return true;
        }
    }
}
