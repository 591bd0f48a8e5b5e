/*
 * Runs the downloads page. Page load and pre-render build an ExtJS 3.4.1 border layout and
 * register the client scripts on the first request. Two static page methods serve client calls.
 * GetDownloadsList reads the session user's downloads through the status service and turns each
 * row into a seven-slot array. DeleteFromDownloads removes the files behind one entry, then asks
 * the same service to drop its record. Both page methods expect the session to hold a User under
 * "currentUser".
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Status;
using System.Web.Services;

using System.Net.Http;
using RalviDex;
using System.IO;
using WebDesktopApp.WS_Configuration;
using System.Net;
using RalviDex.Config;
using RalviDex.RestMicrosoft;
using RalviDex.Abstraction;

public partial class DownloadsViewer : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request, so DownloadsViewer_PreRender runs later in the same request
        // after load; on postbacks it is reached but does nothing.
        this.PreRender += new System.EventHandler(this.DownloadsViewer_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        Layout.RenderAnyWay = true; //render page even if javascript is not enabled!
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        // The center panel component is added only on the first request, not again on postbacks.
        if (!IsPostBack)
        {
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
        
    }

    private void DownloadsViewer_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            var masterPage = ((OMNIA)Master);

            // Scripts go into the header in this order: the toast and progress-column extensions
            // and the localized strings come before DownloadsViewer.js.
            masterPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            masterPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.grid.ProgressColumn/Ext.ux.grid.ProgressColumn.js");
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nDownloadsViewer.js");
            masterPage.RegisterClientScriptResourceInHeader("Scripts/DownloadsViewer.js?refresh");
            masterPage.RegisterClientStyleResourceInHeader("Scripts/Ext.ux/Ext.ux.grid.ProgressColumn/Ext.ux.grid.ProgressColumn.css");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "DOWNLOADS_VIEWER_ACCESS";
    }

    /// <summary>
    /// Each table row becomes [DownloadID, Filename, Description, Progress, StatusID, DownloadUrl,
    /// FtpUrl]. A null table gives an empty outer array, not null.
    /// </summary>
    [WebMethod]
    public static object[][] GetDownloadsList()
    {
        // The cast expects the session value under "currentUser" to be a User; its _iUserID
        // selects whose downloads are listed.
        User user = (User)HttpContext.Current.Session["currentUser"];

        var ws_status = new WebDesktopApp.WS_Status.WS_Status2();
        var dataTable = ws_status.GetDownloadsListFromUser(user._iUserID);

        var downloadTableRow = new ArrayList();

        if (dataTable != null)
        {

            for (int row = 0; row < dataTable.Rows.Count; row++)
            {
                var detailRow = dataTable.Rows[row];


                var description = "";

                // DBNull in Description, DownloadUrl and FtpUrl becomes an empty string. The other
                // four columns are passed exactly as read.
                if (detailRow["Description"] != System.DBNull.Value)
                {
                    description = detailRow["Description"].ToString();
                }

                var downloadUrl = string.Empty;
                if (detailRow["DownloadUrl"] != System.DBNull.Value)
                {
                    downloadUrl = detailRow["DownloadUrl"].ToString();
                }

                var ftpUrl = string.Empty;
                if (detailRow["FtpUrl"] != System.DBNull.Value)
                {
                    ftpUrl = detailRow["FtpUrl"].ToString();
                }

                // Slot positions follow the index comments; whoever reads the array addresses
                // fields by these positions.
                object[] rowArray = new object[7] {
                        detailRow["DownloadID"], //0
                        detailRow["Filename"], //1
                        description, //2
                        detailRow["Progress"], //3
                        detailRow["StatusID"],  //4
                        downloadUrl,  //5
                        ftpUrl  //6
                  };

                downloadTableRow.Add(rowArray);
            }

        }

        // ToArray with typeof(object[]) yields an object[][]; with no rows it has length zero.
        return (object[][])downloadTableRow.ToArray(typeof(object[]));
    }

    /// <summary>
    /// The description picks one of two paths. The video description value triggers a remote delete
    /// on the video server plus removal of the local .mp4. Any other value deletes local files by
    /// id and by file name, falling back to the path stored on the record. The service's record
    /// deletion result is returned, except when the non-video path throws, which returns false
    /// first.
    /// </summary>
    [WebMethod]
    public static bool DeleteFromDownloads(string downloadid, string downloadFileName, string downloadDescription)
    {
        User user = (User)HttpContext.Current.Session["currentUser"];

        var ws_status = new WebDesktopApp.WS_Status.WS_Status2();

        if (!string.IsNullOrWhiteSpace(downloadDescription) && downloadDescription == "GenetecVideo")
        {
            try
            {
                //FORCE DELETE IN VIDEO SERVER
                RestClientConfiguration config = new RestClientConfiguration();

                // A trailing slash is added so the relative endpoint is joined after the base; for
                // example a base ending in /app becomes /app/.
                var genetecServerAddress = ConfigurationManager.AppSettings["GenetecVideoManagerBaseAddress"];
                if (!genetecServerAddress.EndsWith("/"))
                {
                    genetecServerAddress = genetecServerAddress + "/";
                }

                config.BaseAddress = genetecServerAddress;
                config.UseHttps = false;

                RestClient client = new RestClient(config);

                // Example: user 12 and file name clip1 give api/video/delete/12/clip1, sent as a
                // GET without HTTPS.
                var endpoint = string.Format("api/video/delete/{0}/{1}", user._iUserID, downloadFileName);

                IRestRequest restRequest = client.CreateRequest();

                restRequest.Method = HttpMethod.Get;
                restRequest.EndPoint = endpoint;

                IRestResponse restResponse = client.SendRequest(restRequest);

                if (restResponse.StatusCode == HttpStatusCode.OK)
                {

                    var result = restResponse.Content?.ReadAsString();

                }

                // Runs whatever status the video server returned. .mp4 is appended before
                // Path.GetFileName, so only the last name segment is kept; clip1 maps to
                // Downloads/clip1.mp4.
                var filePath = HttpContext.Current.Server.MapPath("~/Downloads/") + Path.GetFileName(downloadFileName + ".mp4");
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);

                }
            }
            catch (Exception ex)
            {

            }
        }
        else
        {
            try
            {
                // Both the id and the file name are tried as names inside the Downloads folder.
                // Path.GetFileName drops any directory part of each.
                var filePath = HttpContext.Current.Server.MapPath("~/Downloads/") + Path.GetFileName(downloadid);
                var filePath2 = HttpContext.Current.Server.MapPath("~/Downloads/") + Path.GetFileName(downloadFileName);

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                if (File.Exists(filePath2))
                {
                    File.Delete(filePath2);
                }
                else
                {
                    // Only when no file matches the file name is the record's DownloadDetails
                    // value used as a full path and deleted if it exists.
                    var dataTable = ws_status.GetPropertiesFromDownloadId(downloadid);
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        filePath = dataTable.Rows[0]["DownloadDetails"]?.ToString();
                        if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                    }
                }
            }
            catch
            {
                // An exception on this path returns false before the service is asked to delete
                // the record, so the record stays.
                return false;
            }
        }

        // Reached after the video path, even if it threw, or after a non-throwing local delete;
        // the service's answer becomes the result.
        return ws_status.DeleteFileFromDownloadId(downloadid);

    }
}
