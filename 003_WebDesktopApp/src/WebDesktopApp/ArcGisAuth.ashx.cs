/*
 * Serves map images by relaying the incoming query string to a map server export URL with a token
 * appended, then re-encoding the returned image as PNG. Connection settings are loaded from the
 * configuration service once per session and kept in session keys, which later requests read
 * instead. When the first download yields no image, a new token is generated, saved through the
 * configuration service and the session, and the download is retried once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp
{
	/// <summary>
	/// Descrizione di riepilogo per ArcGisAuth
	/// </summary>
	public class ArcGisAuth : IHttpHandler, IRequiresSessionState
	{
		/// <summary>
		/// Posts username, password and referer as a form to BaseAddress + "tokens/generateToken"
		/// and returns the whole response body unparsed, blocking until it arrives; BaseAddress is
		/// concatenated as is, so it must carry its own trailing slash.
		/// </summary>
		string getToken(string BaseAddress, string Username, string Password)
		{
			var values = new Dictionary<string, string>
			{
				{ "username", Username },
				{ "password", Password },
				{ "referer", BaseAddress }
			};
			var content = new FormUrlEncodedContent(values);

			var token = string.Empty;
			using (HttpClient client = new HttpClient())
			{
				token = client.PostAsync(BaseAddress + "tokens/generateToken", content).Result.Content.ReadAsStringAsync().Result;
			}
			return token;
		}

		public void ProcessRequest(HttpContext context)
		{

			// Settings load only when the session has no base address; rows are read by position
			// (1 base address, 3 user name, 0 password, 2 stored token), so the table needs at
			// least four rows in that order or the row indexer throws.
			if (context.Session["normevia-arc-gis-baseAddress"] == null)
			{
				WS_Configuration.WS_Configuration conf = new WS_Configuration.WS_Configuration();

				var dt = conf.GetNORMEVIABaseLayer();

				if (dt != null && dt.Rows.Count > 0)
				{
					var baseAddr = dt.Rows[1]["ParamValue"].ToString();
					context.Session["normevia-arc-gis-baseAddress"] = baseAddr;
					context.Session["normevia-arc-gis-username"] = dt.Rows[3]["ParamValue"].ToString();
					context.Session["normevia-arc-gis-password"] = dt.Rows[0]["ParamValue"].ToString();
					context.Session["normevia-arc-gis-authToken"] = dt.Rows[2]["ParamValue"].ToString();
					context.Session["normevia-arc-gis-arcGisServer"] = baseAddr + @"rest/services/BaseMaps/Traffic/MapServer/export";
				}
			}



			var qs = context.Request.QueryString;
			var urlWithoutToken = $"{context.Session["normevia-arc-gis-arcGisServer"]}?{qs}&token=" + context.Session["normevia-arc-gis-authToken"]?.ToString();

			var img = DownloadImageFromUrl(urlWithoutToken); 

			// A null image stands for any failure in DownloadImageFromUrl; the new token is stored
			// both through GetNORMEVIASaveToken and in the session so later requests reuse it, and
			// only one retry is made.
			if (img == null)
			{
				WS_Configuration.WS_Configuration conn = new WS_Configuration.WS_Configuration();

				var token = getToken(context.Session["normevia-arc-gis-baseAddress"].ToString(), context.Session["normevia-arc-gis-username"].ToString(), context.Session["normevia-arc-gis-password"].ToString());

				conn.GetNORMEVIASaveToken(token);
				context.Session["normevia-arc-gis-authToken"] = token;

				urlWithoutToken = $"{context.Session["normevia-arc-gis-arcGisServer"]}?{qs}&token={token}";

				img = DownloadImageFromUrl(urlWithoutToken);
			}

			try
			{
				if (img != null)
				{
					using (Bitmap b = new Bitmap(img))
					{
						using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
						{
							context.Response.ContentType = "image/png";
							b.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
							ms.WriteTo(context.Response.OutputStream);
							context.Response.Flush();
						}
					}
				}
			}
			catch
			{
				context.Response.Write("ERROR MAP");
			}


		}

		public bool IsReusable
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Fetches a URL with a 10000 ms timeout and returns the body decoded as an image, or null
		/// on any exception (network, HTTP error status, non-image body); elapsed time is logged
		/// either way.
		/// </summary>
		public System.Drawing.Image DownloadImageFromUrl(string imageUrl)
		{
			System.Drawing.Image image = null;
			System.Diagnostics.Stopwatch tConnectionTime = new System.Diagnostics.Stopwatch();
			tConnectionTime.Start();

			try
			{
				System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(imageUrl);
				webRequest.AllowWriteStreamBuffering = true;
				webRequest.Timeout = 10000;

				System.Net.WebResponse webResponse = webRequest.GetResponse();

				// The body is buffered into a seekable memory stream, which is not disposed here
				// because Image.FromStream reads from its stream for the image's whole lifetime.
				var imageStream = new System.IO.MemoryStream();
				webResponse.GetResponseStream().CopyTo(imageStream);
				imageStream.Position = 0;
				image = System.Drawing.Image.FromStream(imageStream, true, false);
				webResponse.Close();
			}
			catch
			{
			}

			tConnectionTime.Stop();

			Logger.Debug(String.Format("arcgis response time = {0} ms", tConnectionTime.ElapsedMilliseconds));

			return image;
		}
	}
}
