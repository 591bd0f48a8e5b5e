/*
 * Runs the download center. With an action parameter, it asks an external video manager to start
 * or stop a user's video download and answers with a JSON result. Both video actions build the
 * same media endpoint from the session user's id and the filename, and both send the same
 * plain-HTTP GET. Without an action, it streams a registered file looked up by its download id,
 * after logging the download through the access web service. Both paths read currentUser from the
 * session.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_Status;
using System.Data;
using System.IO;
using WebDesktopApp.WS_Access;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Configuration;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for Downloads
    /// </summary>
    public class DownloadsHandler : OmniaBaseHandler
    {
        
        /// <summary>
        /// Requests with an action are answered entirely in the first branch and always return; an
        /// unrecognised action returns without writing anything.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            if (context.Request["action"] != null)
            {
                if (context.Request["action"].Equals("stopDownload"))
                {
                    string result = string.Empty;
                    dynamic resultObj = new JObject();

                    string filename = context.Request["filename"];
                    if (string.IsNullOrWhiteSpace(filename))
                    {
                        // A blank filename is answered before the video manager is contacted, with
                        // an empty-string result here, whereas the download action answers false.
                        result = JsonConvert.SerializeObject(new JObject() {
                                    { "result", "" }
                                });
                        context.Response.Write(result);
                        context.Response.End();

                        return;
                    }

                    // The session user's id places the video under that user's folder; a missing
                    // currentUser makes the _iUserID access throw NullReferenceException.
                    WebDesktopApp.WS_Access.User CurrentUser = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                    bool del = StopDownloadVideo(CurrentUser._iUserID, filename);

                    result = JsonConvert.SerializeObject(new JObject() {
                                    { "result", del }
                                });
                    context.Response.Write(result);
                    context.Response.End();

                    return;
                }
                else if (context.Request["action"].Equals("download"))
                {
                    string result = string.Empty;
                    dynamic resultObj = new JObject();

                    string filename = context.Request["filename"];
                    if (string.IsNullOrWhiteSpace(filename))
                    {
                        result = JsonConvert.SerializeObject(new JObject() {
                                    { "result", false }
                                });
                        context.Response.Write(result);
                        context.Response.End();

                        return;
                    }

                    WebDesktopApp.WS_Access.User CurrentUser = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                    bool del = DownloadVideo(CurrentUser._iUserID, filename);

                    result = JsonConvert.SerializeObject(new JObject() {
                                    { "result", del }
                                });
                    context.Response.Write(result);
                    context.Response.End();

                    return;
                }
                return;
            }

                // The download query value is a download id; only the first row returned for it is
                // used, supplying the Filename, MimeType and DownloadDetails columns.
                string action = context.Request.QueryString["download"];
            string origin = context.Request.QueryString["origin"];
            if (action != null) {
                string targetPath = "./Downloads/";

                WS_Status2 myWs = new WebDesktopApp.WS_Status.WS_Status2();

                DataTable tbl=myWs.GetPropertiesFromDownloadId(action);
                if(tbl!=null && tbl.Rows.Count > 0)
                {
                    DataRow row = tbl.Rows[0];

                    string fileName = row["Filename"].ToString();
                    string mimeType = row["MimeType"].ToString();

                    //Controllo Violazione
                    if (!Util.CheckViolation(context,fileName))
                    {
                        // When Util.CheckViolation returns false, the handler returns without
                        // setting headers or writing a body.
                        return;
                    }

                    string filePath;
                    // For the ExportExcelManager and TrafficEventManager origins, the
                    // DownloadDetails column holds the full file path; any other or missing origin
                    // puts the file in the site's Downloads folder, so report.xlsx resolves to the
                    // mapped Downloads path plus a backslash plus report.xlsx.
                    if (origin != null) {
                        if (origin.Equals("ExportExcelManager") || origin.Equals("TrafficEventManager")) {
                            filePath = row["DownloadDetails"].ToString();
                        }
                        else {
                            filePath = context.Server.MapPath(targetPath) + "\\" + fileName;
                        }
                    }
                    else {
                        filePath = context.Server.MapPath(targetPath) + "\\" + fileName;
                    }
                    

                    HttpResponse response = context.Response;

                    // Headers are set before the body so the browser saves the response as an
                    // attachment with the stored name and MIME type.
                    response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
                    response.ContentType = mimeType;

                    try
                    {
                        User CurrentUser = (User)HttpContext.Current.Session["currentUser"];

                        // The log entry marks .zip files as a Zip package and every other
                        // extension as an Excel File; the comparison is case-sensitive, so a .ZIP
                        // file is logged as an Excel File.
                        if (Path.GetExtension(fileName) == ".zip")
                        {
                            SaveLog(CurrentUser._iUserID, true);
                        }
                        else {
                            SaveLog(CurrentUser._iUserID, false);
                        }

                        // SaveLog runs before the file is read, so a download that then fails to
                        // read is still logged; the read failure itself is only written to the
                        // error log.
                        response.BinaryWrite(File.ReadAllBytes(filePath));
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e.Message);
                    }

                    
                    
                }
            }
        }

        /// <summary>
        /// Returns the video manager's relative endpoint for a user's file, or null when the
        /// filename contains a character invalid in file names, such as a slash, so the name cannot
        /// add path segments; user 42 with filename clip a gives
        /// MediaDownload/download.ashx?file=42/clip%20a.mp4.
        /// </summary>
        private static string BuildMediaEndpoint(int userID, string filename)
        {
            if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return null;

            return String.Format("MediaDownload/download.ashx?file={0}/{1}.mp4", userID, Uri.EscapeDataString(filename));
        }

        /// <summary>
        /// Returns true only for a 200 response whose body contains OK; every exception, including
        /// a missing GenetecVideoManagerBaseAddress setting or an empty response content, is
        /// swallowed and yields false.
        /// </summary>
        private bool DownloadVideo(int userID, string filename)
        {
            try
            {
                string endpoint = BuildMediaEndpoint(userID, filename);
                if (endpoint == null)
                    return false;

                RalviDex.Config.RestClientConfiguration configuration = new RalviDex.Config.RestClientConfiguration();
                var m_BaseAddress = ConfigurationManager.AppSettings["GenetecVideoManagerBaseAddress"];
                if (!m_BaseAddress.EndsWith("/"))
                    m_BaseAddress += "/";

                configuration.BaseAddress = m_BaseAddress;
                configuration.UseHttps = false;

                RalviDex.RestMicrosoft.RestClient rest = new RalviDex.RestMicrosoft.RestClient(configuration);

                RalviDex.Abstraction.IRestRequest request = rest.CreateRequest();
                request.Method = System.Net.Http.HttpMethod.Get;
                request.EndPoint = endpoint;

                RalviDex.Abstraction.IRestResponse response = rest.SendRequest(request);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string res = response.Content?.ReadAsString();
                    if (res.Contains("OK"))
                        return true;
                }
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Sends the same GET to the same endpoint as DownloadVideo and applies the same success
        /// rule, so only the action chosen by the caller differs.
        /// </summary>
        private bool StopDownloadVideo(int userID, string filename)
        {
            try
            {
                string endpoint = BuildMediaEndpoint(userID, filename);
                if (endpoint == null)
                    return false;

                RalviDex.Config.RestClientConfiguration configuration = new RalviDex.Config.RestClientConfiguration();
                var m_BaseAddress = ConfigurationManager.AppSettings["GenetecVideoManagerBaseAddress"];
                if (!m_BaseAddress.EndsWith("/"))
                    m_BaseAddress += "/";

                configuration.BaseAddress = m_BaseAddress;
                configuration.UseHttps = false;

                RalviDex.RestMicrosoft.RestClient rest = new RalviDex.RestMicrosoft.RestClient(configuration);

                RalviDex.Abstraction.IRestRequest request = rest.CreateRequest();
                request.Method = System.Net.Http.HttpMethod.Get;
                request.EndPoint = endpoint;

                RalviDex.Abstraction.IRestResponse response = rest.SendRequest(request);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string res = response.Content?.ReadAsString();
                    if (res.Contains("OK"))
                        return true;
                }
            }
            catch (Exception) { }

            return false;
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Records a Run action under EXPORT_MANAGEMENT and Report for the user, passing parameter
        /// names and values as two lists built pair by pair: Page is always Download Center, and
        /// Report Type is either Zip package or Excel File. Any failure is written to the debug log
        /// and never propagates, so the file download continues.
        /// </summary>
        public void SaveLog(int UserID, bool isExportDownload)
        {
            try
            {
                WS_Access2 ws = new WS_Access2();

                ArrayList par = new ArrayList();
                ArrayList val = new ArrayList();
                par.Add("Page"); val.Add("Download Center");

                par.Add("Report Type");
                if (isExportDownload)
                {
                    val.Add("Zip package");
                }
                else
                {
                    val.Add("Excel File");
                }


                // The empty string and -1 are passed as fixed arguments on every call, and both
                // lists are converted to object arrays for the web service.
                ws.LogUserAction(UserID, "EXPORT_MANAGEMENT", "Report", "Run", "", -1, par.ToArray(), val.ToArray());
            }
            catch (Exception e)
            {
                Logger.Debug("Log Error Export: " + e);
            }
        }
    }
}
