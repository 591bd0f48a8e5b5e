/*
 * Serves the video player page. Page_Load sets up a border layout with the player panel in the
 * center and a collapsed data panel in the east, and subscribes VideoPlayer_PreRender. On the
 * first request with a session user, that handler turns query parameters and configuration service
 * values into client globals and then registers the player scripts and stylesheet. LogManualLock
 * is a page web method that records whether a camera lock was granted or released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

public partial class VideoPlayer : OMNIAPage
{
	/// <summary>
	/// Both stay 0 when their query parameters are missing or not integers.
	/// </summary>
	private int idBookmark;
	private int isSnapshot;

	#region Methods

	public override string GetPageAccessFunctionCode()
	{
		return "VIDEO_STREAMING_ACCESS";
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		// The handler is subscribed on every request, including postbacks, but it only acts on the
		// first one.
		this.PreRender += VideoPlayer_PreRender;

		((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

		// Estruturas base do layout
		this.Layout.is4Layout = true;
		this.Layout.RenderAnyWay = true;

		this.Layout.CenterRegion.Visible = true;
		this.Layout.CenterRegion.Layout = "border";
		this.Layout.CenterRegion.AutoScroll = false;

		this.Layout.EastRegion.Visible = true;
		this.Layout.EastRegion.Layout = "border";
		this.Layout.EastRegion.Collapsible = true;
		this.Layout.EastRegion.Collapsed = true;



		if (!IsPostBack)
		{
			// Panels are added only on the first request.
			this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("videoPlayerPanelId", "videoPlayerPanel"));
			this.Layout.EastRegion.AddComponent(new ExtJavascriptControl("dataPanelId", "dataPanel"));
		}

	} // Page_Load ()


	void VideoPlayer_PreRender(object sender, EventArgs e)
	{

		OMNIA master = (OMNIA)this.Master;

		if (!IsPostBack)
		{
			string videoType = "";
			if (Request["videotype"] != null)
			{
				videoType = Request["videotype"];
			}

			if (Request["idBookmark"] != null)
			{
				int.TryParse(Request["idBookmark"], out idBookmark);
			}

			if (Request["isSnapshot"] != null)
			{
				int.TryParse(Request["isSnapshot"], out isSnapshot);
			}

			int isPlayingLiveVideo = 0;
			if (Request["isPlayingLiveVideo"] != null)
			{
				// Int32.Parse throws on non-numeric text. When the parameters are absent, the
				// values stay at 0 and 1.
				isPlayingLiveVideo = Int32.Parse(Request["isPlayingLiveVideo"]);
			}

			int genetecStorageDurationDays = 1;
			if (Request["GenetecStorageDurationDays"] != null)
			{
				genetecStorageDurationDays = Int32.Parse(Request["GenetecStorageDurationDays"]);
			}


			//Convert date to specified format if possible
			string selectedVideoDateString = string.Empty;
			if (Request["selectedVideoDateString"] != null)
			{
				selectedVideoDateString = Request["selectedVideoDateString"];
			}

			DateTime selectedVideoDate = DateTime.Now;
			// DateTime.TryParse uses the current culture. On success the text is rewritten in the
			// fixed "yyyy-MM-dd HH:mm:ss" pattern; otherwise the raw text is passed through.
			if (!String.IsNullOrWhiteSpace(selectedVideoDateString) && DateTime.TryParse(selectedVideoDateString, out selectedVideoDate))
			{
				selectedVideoDateString = selectedVideoDate.ToString("yyyy-MM-dd HH:mm:ss");
			}


			WebDesktopApp.WS_Access.User user = (WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];
			WebDesktopApp.WS_Configuration.WS_Configuration ws_config = new WebDesktopApp.WS_Configuration.WS_Configuration();

			int configDuration = 5;
			configDuration = ws_config.GetGenetecProtectionDuration();

			int genetecOffsetProtection = ws_config.GetGenetecOffsetProtection();
			int genetecOffsetBookmark = ws_config.GetGenetecOffsetBookmark();
			int genetecOffsetStartPlaybackVideo = ws_config.GetGenetecOffsetStartPlaybackVideo();

			if (user != null)
			{
				string cameraId = Request["cameraid"];

				int showPtz = 0;

				// The PTZ flag is sent as the strings '1' or '0'.
				if (ws_config.GetCameraShowPtz(cameraId)) { showPtz = 1; }

				string webSocketUrl = System.Configuration.ConfigurationManager.AppSettings["VideoManagerWebSocketUrl"];

				string cameraInternalId = Request["camerainternalid"];
				string camDescription = GetCameraDescription(cameraInternalId);

				int downloadOffset = GetDownloadOffset();
				int userID = user._iUserID;
				string period = Request["period"];
				int camInternalIdValue;
				// A numeric camera internal id is emitted as a bare number and anything else as
				// JavaScript null. For example, "17" gives 17 and "abc" gives null.
				string cameraInternalIdScript = int.TryParse(cameraInternalId, out camInternalIdValue) ? camInternalIdValue.ToString() : "null";

				// userIsSupervisor is 'True' only when the user has exactly one role and it is
				// "SV". Roles of SV and OP give 'False', because bool.ToString capitalizes the
				// value.
				master.RegisterClientScriptResourceInHeader(@"
                                var cameraId = '" + System.Web.HttpUtility.JavaScriptStringEncode(cameraId) + @"';
                                var webSocketUrl = '" + webSocketUrl + @"';
                                var genetecOffsetProtection = '" + genetecOffsetProtection.ToString() + @"';
                                var genetecOffsetBookmark = '" + genetecOffsetBookmark.ToString() + @"';
                                var genetecOffsetStartPlaybackVideo = '" + genetecOffsetStartPlaybackVideo.ToString() + @"';
                                var selectedVideoDateString = '" + System.Web.HttpUtility.JavaScriptStringEncode(selectedVideoDateString) + @"';
                                var isCameraShowPtz = '" + showPtz.ToString() + @"';
                                var period = '" + System.Web.HttpUtility.JavaScriptStringEncode(period) + @"';
                                var cameraInternalId = " + cameraInternalIdScript + @";
                                var configDuration = " + configDuration.ToString() + @";

                                var isSnapshot = " + isSnapshot.ToString() + @";
                                var userID = " + userID.ToString() + @";

                                var isPlayingLiveVideo = " + isPlayingLiveVideo.ToString() + @";
                                var genetecStorageDurationDays = " + genetecStorageDurationDays.ToString() + @";
                                var idBookmark = " + idBookmark.ToString() + @";
                                var downloadOffset = " + downloadOffset.ToString() + @";
                                var camDescription = '" + camDescription + @"';

								var userFirstName = '" + user._strFirstName + @"';
                                var userLastName = '" + user._strLastName + @"';
                                var userIsSupervisor = '" + (user._vUserRoles.Count() == 1 && user._vUserRoles.First() == "SV").ToString() + @"';
                ", false);

				// Script files are registered after the inline variables so that they follow them
				// in the header.
				master.RegisterClientScriptResourceInHeader("Scripts/jquery.mousewheel.js", true);
				master.RegisterClientScriptResourceInHeader("Scripts/hammer.js", true);
				master.RegisterClientScriptResourceInHeader("Scripts/gamepad.js", true);
				master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=i18nCameraStreamPlayer.js");
				master.RegisterClientScriptResourceInHeader("Scripts/CameraStreamPlayer.js", true);

				master.RegisterClientScriptResourceInHeader("Scripts/VideoPlayer.js", true);
				master.RegisterClientStyleResourceInHeader("Css/cameraStreamPlayer.css");
			}
		}
	}

	/// <summary>
	/// An unparsable or zero id returns an empty string without calling the service. A service
	/// failure, no rows or no Description column also give an empty string.
	/// </summary>
	public string GetCameraDescription(string cameraInternalId)
	{
		try
		{
			int camInternalId = 0;

			int.TryParse(cameraInternalId, out camInternalId);

			if(camInternalId == 0) { return string.Empty; }

			WebDesktopApp.WS_Access.WS_Access2 ws_Access2 = new WebDesktopApp.WS_Access.WS_Access2();
			System.Data.DataTable wsRes = ws_Access2.GetCameraInfoByCameraID(Convert.ToInt32(camInternalId));


			string description = string.Empty;

			if (wsRes != null && wsRes.Rows.Count > 0)
			{
				try
				{
					description = wsRes.Rows[0]["Description"].ToString();
				}
				catch
				{

				}
			}

			return description;
		}
		catch (Exception)
		{
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the configured download offset, or 5 if the service call throws.
	/// </summary>
	public int GetDownloadOffset()
	{
		try
		{
			WebDesktopApp.WS_Configuration.WS_Configuration ws_config = new WebDesktopApp.WS_Configuration.WS_Configuration();

			return ws_config.GetGenetecDownloadOffset();
		}
		catch (Exception)
		{
		}
		return 5;
	}

	#endregion Methods

	/// <summary>
	/// When lastLockIsManual is true, the logged Lock value is "Granted"; otherwise it is
	/// "Released". The entry is logged under VIDEOPAGE_ACCESS with the camera id.
	/// </summary>
	[WebMethod()]
	public static void LogManualLock(int cameraId, bool lastLockIsManual)
	{
		Dictionary<string, object> newValues = new Dictionary<string, object>();

		if (lastLockIsManual)
		{
			newValues.Add("Lock", "Granted");
		}
		else
		{
			newValues.Add("Lock", "Released");
		}

		LogUserAction("Operation", "VIDEOPAGE_ACCESS", "Run", "Camera", cameraId, newValues);
	}
}
