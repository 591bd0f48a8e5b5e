/*
 * Redirects a camera request to the player page that matches the camera's subsystem type. It reads
 * optional query values with defaults and takes one internal camera ID from either cameraIds (its
 * first entry) or cameraid. It then gets that camera's subsystem row from the configuration
 * service and redirects according to SubSystemTypeID 1 to 4, passing the values each page needs.
 * When no row is found, or the type is outside 1 to 4, the handler writes nothing.
 */
using System;
using System.Linq;
using System.Web;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.UI.WebControls;

namespace WebDesktopApp
{
    /// <summary>
    /// Opens the Camera player
    /// </summary>
    public class CameraPlayer : OmniaBaseHandler
    {
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

            WS_Configuration.WS_Configuration conf = new WS_Configuration.WS_Configuration();

            // When cameraIds is not blank, it takes precedence over cameraid for resolving the ID.
            String cameraIds = context.Request["cameraIds"]; // PT, CO, ... module
            String cameraid = context.Request["cameraid"]; // trafic and other modules

            int idBookmark = 0;

            if (context.Request["idBookmark"] != null)
            {
                // Here and for the other integer parameters, non-numeric text throws, since these
                // parses are not caught.
                idBookmark = int.Parse(context.Request["idBookmark"]);
            }

            int isSnapshot = 0;

            if (context.Request["isSnapshot"] != null)
            {
                isSnapshot = int.Parse(context.Request["isSnapshot"]);
            }

            // Live video is on by default, and storage duration defaults to 1 day.
            int isPlayingLiveVideo = 1;
            if (context.Request["isPlayingLiveVideo"] != null)
            {
                isPlayingLiveVideo = int.Parse(context.Request["isPlayingLiveVideo"]);
            }
                
            int genetecStorageDurationDays = 1;
            if (context.Request["GenetecStorageDurationDays"] != null)
            {
                genetecStorageDurationDays = int.Parse(context.Request["GenetecStorageDurationDays"]);
            }

            string selectedVideoDateString = String.Empty;
            if (context.Request["selectedVideoDateString"] != null)
            {
                selectedVideoDateString = context.Request["selectedVideoDateString"];
            }

            string selectedEventCode = String.Empty;
            if (context.Request["selectedEventCode"] != null)
            {
                selectedEventCode = context.Request["selectedEventCode"];
            }

            string bookmarkDate = String.Empty;
            if (context.Request["bookmarkDate"] != null)
            {
                bookmarkDate = context.Request["bookmarkDate"];
            }

            DateTime selectedVideoDate = System.DateTime.Now;

            // When parsing succeeds, the string is rewritten as yyyy-MM-dd HH:mm:ss; otherwise the
            // original text is passed on unchanged.
            if (!String.IsNullOrWhiteSpace(selectedVideoDateString) && 
                DateTime.TryParse(selectedVideoDateString, out selectedVideoDate))
            {
                selectedVideoDateString = selectedVideoDate.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // -1 remains when parsing fails. For example, cameraIds "12,15" gives 12, while "abc"
            // leaves -1, which is still used for the lookup.
            int iCameraid = -1;
            try
            {
                if (String.IsNullOrWhiteSpace(cameraIds))
                {
                    iCameraid = int.Parse(cameraid);
                }
                else
                {
                    iCameraid = int.Parse(cameraIds.Split(',').ElementAt(0));
                }
            }
            catch { }

            // different path for player
            System.Data.DataTable subSystemTypes = conf.GetSubsystemTypeByDevice(Util.Device.DeviceName.Camera.ToString(), iCameraid);

            if (subSystemTypes != null && subSystemTypes.Rows.Count > 0)
            {

                // Only the first returned row decides the player.
                int subsystemid = int.Parse(subSystemTypes.Rows[0]["SubSystemTypeID"].ToString());
                // as string yields null for DBNull, and that concatenates as an empty cameraid.
                string externalId = subSystemTypes.Rows[0]["ExternalId"] as string;

                switch (subsystemid)
                {
                    case 1:
                        // Type 1 passes the external ID as cameraid and the internal ID
                        // separately. Redirect(string) ends the response itself.
                        context.Response.Redirect("~/VideoPlayer.aspx?cameraid=" + externalId + "&period=realtime&camerainternalid=" + iCameraid.ToString() + "&idBookmark=" + idBookmark + "&isSnapshot=" + isSnapshot + "&isPlayingLiveVideo=" + isPlayingLiveVideo + "&genetecStorageDurationDays=" + genetecStorageDurationDays + "&selectedVideoDateString=" + selectedVideoDateString);
                        return;
                    case 2:
                        #region new multivideo player
                        // Type 2 forwards the whole cameraIds list rather than the resolved ID.
                        // When only cameraid was given, ids is empty.
                        context.Response.Redirect("~/MultiVideoPlayer.aspx" +
                            "?ids=" + cameraIds +
                            "&period=realtime" +
                            "&idBookmark=" + idBookmark +
                            "&bookmarkDate=" + bookmarkDate +
                            "&isSnapshot=" + isSnapshot +
                            "&selectedEventCode=" + selectedEventCode +
                            "&isPlayingLiveVideo=" + isPlayingLiveVideo +
                            "&genetecStorageDurationDays=" + genetecStorageDurationDays +
                            "&selectedVideoDateString=" + selectedVideoDateString);
                        #endregion
                        return;
                    case 3:
                        // Type 3 receives only the internal ID.
                        context.Response.Redirect("~/MilestoneControl.aspx?cameraid=" + iCameraid);
                        return;
                }
                #region torranix
                // Type 4 is checked after the switch, and any other value falls through with no
                // response written.
                if (subsystemid == 4)
                {
                    context.Response.Redirect("~/TorranixPlayer.aspx?id=" + iCameraid);
                    return;
                }
                #endregion torranix


            }
        }

        /// <summary>
        /// False, so ASP.NET creates a new instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
