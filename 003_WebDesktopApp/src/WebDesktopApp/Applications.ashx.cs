/*
 * Builds a JavaScript response that declares or opens the external applications the current user
 * may use on the web desktop. On the first request of a session it loads application rows and
 * application-object rows from the access web service, keeps only rows that pass the session
 * user's rights check, and stores the results in the session. The "ApplicationsLoaded" flag then
 * stops later requests in that session from loading them again. GetApplications turns the stored
 * application table into script text, chosen by the "target" request parameter, and the handler
 * writes it as text/javascript.
 */
using System;
using System.Web;
using System.Collections;


namespace WebDesktopApp
{
	public class Applications : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Returning true lets ASP.NET reuse one instance across requests; the handler keeps no
		/// instance fields, and its per-user data lives in the session.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return true;
			}
		}

    /// <summary>
    /// Es wird ein .js-File erzeugt für den Aufruf von WebDesktop.aspx
    /// </summary>
    /// <param name="context">Ein HttpContext-Objekt, das Informationen über diaen Request enthält.</param>
		public void ProcessRequest(HttpContext context)
		{
			// Both fill methods catch their own exceptions, so the flag is set even when loading
			// fails, and the lists are not requested again for this session.
			if (context.Session["ApplicationsLoaded"] == null)
			{
				new WS_Access.WS_Access2();
				this.FillApplications(context.Session);
				this.FillApplicationsObjects(context.Session);
				context.Session["ApplicationsLoaded"] = true;
			}
			context.Response.ContentType = "text/javascript";
			context.Response.AddHeader("Content-disposition", "Applications.js");
			// A missing target, or one other than "desktop" or "window", produces an empty script.
			context.Response.Write(this.GetApplications(context.Request["target"], context.Session, context));
			context.Response.End();
		}

    /// <summary>
    /// Holt die aktuelle UserID.
    /// </summary>
    /// <param name="session">Vom Webserver bereitgestellte Sitzungsdaten.</param>
    /// <returns>Eine Ganzzahl, die den aktuellen User darstellt.</returns>
		public int getUserID(System.Web.SessionState.HttpSessionState session)
		{
			// When the session "debug" flag is true, user ID 1 is returned whatever user is logged
			// in.
			if (session["debug"] != null && (bool)session["debug"])
			{
				return 1;
			}
			WS_Access.User user = (WS_Access.User)session["currentUser"];
			if (user == null)
			{
				// -1 means no user is in the session, and it is passed on to the service
				// unchanged.
				return -1;
			}
			return user._iUserID;
		}

    /// <summary>
    /// Füllt die Applications.
    /// </summary>
    /// <param name="session">Vom Webserver bereitgestellte Sitzungsdaten.</param>
		protected void FillApplications(System.Web.SessionState.HttpSessionState session)
		{
			// Any exception, from the service or from a short row, abandons the whole fill, and
			// then nothing is stored in the session.
			try
			{
				WS_Access.WS_Access2 access = new WS_Access.WS_Access2();
				Hashtable hashtable = new Hashtable();
				// Each row must have at least six entries: key, description, type, location,
				// parameters, and at index 5 the value passed to the rights check.
				foreach (string[] array in access.GetApplications(getUserID(session)))
				{
					Hashtable hashtable2 = new Hashtable();
					hashtable2.Add("ApplicationKey", array[0]);
					hashtable2.Add("Description", array[1]);
					hashtable2.Add("Type", array[2]);
					hashtable2.Add("Location", array[3]);
					hashtable2.Add("Parameters", array[4]);
					if (OmniaUserRights.GetRightsFromSession(session).UserCanAccess(array[5]))
					{
						// The indexer is used instead of Add, so a later row with the same key
						// replaces the earlier one rather than throwing.
						hashtable[array[0]] = hashtable2;
					}
				}
				ExternalApplication value = new ExternalApplication();
				// Data is only assigned when at least one row passed the rights check; otherwise
				// the object is stored with its default Data.
				if (hashtable.Count > 0)
				{
					value.Data = hashtable;
				}
				value.StoreInSession(session);
			}
			catch
			{
			}
		}

    /// <summary>
    /// Füllt die ApplicationsObjects.
    /// </summary>
    /// <param name="session">Vom Webserver bereitgestellte Sitzungsdaten.</param>
		protected void FillApplicationsObjects(System.Web.SessionState.HttpSessionState session)
		{
			try
			{
				// Each row must have at least seven entries; index 4 is only used for the rights
				// check and is not copied.
				string[][] applicationsObjects = new WS_Access.WS_Access2().GetApplicationsObjects();
				ArrayList arrayList = new ArrayList();
				for (int i = 0; i < applicationsObjects.Length; i++)
				{
					string[] array = applicationsObjects[i];
					Hashtable hashtable = new Hashtable();
					hashtable.Add("ObjectID", array[0]);
					hashtable.Add("ObjectTypeID", array[1]);
					hashtable.Add("ApplicationID", array[2]);
					hashtable.Add("ApplicationKey", array[3]);
					hashtable.Add("ObjectExternalCode", array[5]);
					hashtable.Add("ObjectExternalID", array[6]);
					if (OmniaUserRights.GetRightsFromSession(session).UserCanAccess(array[4]))
					{
						// Unlike the application table, this list keeps service order and allows
						// duplicate entries.
						arrayList.Add(hashtable);
					}
				}
				ExternalApplicationsObject externalApplicationsObject = new ExternalApplicationsObject();
				if (arrayList.Count > 0)
				{
					externalApplicationsObject.Data = arrayList;
				}
				externalApplicationsObject.StoreInSession(session);
			}
			catch
			{
			}
		}

    /// <summary>
    /// Erstellt den JavaScriptCode für das Applications.js-File.
    /// </summary>
    /// <param name="target">Für welchen Teil der Webseite die Applications geladen werden sollen.</param>
    /// <param name="session">Vom Webserver bereitgestellte Sitzungsdaten.</param>
    /// <param name="context">Ein HttpContext-Objekt, das Informationen über diaen Request enthält.</param>
    /// <returns>Ein String, der den JavaScript-Code enthält.</returns>
    protected string GetApplications(string target, System.Web.SessionState.HttpSessionState session, HttpContext context)
		{
			string text = "";
			// The table is keyed by ApplicationKey, and each value is the per-application
			// Hashtable built in FillApplications.
			Hashtable data = ExternalApplication.ReadFromSession(session).Data;
			foreach (string key in data.Keys)
			{
				Hashtable hashtable = (Hashtable)data[key];
				// Type selects the script form: 2 is an embedded window, 1 a local application, 3
				// a browser tab. int.Parse throws on a non-numeric type.
				int num = int.Parse(hashtable["Type"].ToString());
				// For the desktop, only type 2 produces output: a window class extending
				// MyDesktop.OmniaWindow, registered in the script's types map under its
				// ApplicationKey.
				if (target == "desktop")
				{
					if (num == 2)
					{
						// In Location, every "~" becomes the application's absolute virtual root
						// and every "{SERVERNAME}" becomes the request's SERVER_NAME, before the
						// result is JavaScript-encoded.
						text += "\r\n\t\t\t\t\t\t\t\tMyDesktop." + hashtable["ApplicationKey"]?.ToString() + " = Ext.extend(MyDesktop.OmniaWindow, {\r\n\t\t\t\t\t\t\t\t\t\tid : '" + hashtable["ApplicationKey"]?.ToString() + "',\r\n\t\t\t\t\t\t\t\t\t\tmaximizable:true,\r\n\t\t\t\t\t\t\t\t\t\tresizable:true,\r\n\t\t\t\t\t\t\t\t\t\taddToFavorites:true,\r\n\t\t\t\t\t\t\t\t\t\taddToRecent:true,\r\n\t\t\t\t\t\t\t\t\t\texternalapplication: true,\r\n\t\t\t\t\t\t\t\t\t\turl: '" + HttpUtility.JavaScriptStringEncode(hashtable["Location"].ToString().Replace("~", System.Web.VirtualPathUtility.ToAbsolute("~")).Replace("{SERVERNAME}", context.Request.ServerVariables["SERVER_NAME"])) + "',\r\n\t\t\t\t\t\t\t\t\t\twidth: 906,\r\n\t\t\t\t\t\t\t\t\t\theight: 580,\r\n\t\t\t\t\t\t\t\t\t\tinit : function(){\r\n\t\t\t\t\t\t\t\t\t\t\t\tthis.launcher = {\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\ttext: '" + HttpUtility.JavaScriptStringEncode(hashtable["Description"]?.ToString()) + "',\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\twtitle: \"" + HttpUtility.JavaScriptStringEncode(hashtable["Description"]?.ToString()) + "\",\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\thandler : this.createWindow,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tscope: this,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\twindowId:windowIndex,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\ticonCls: '" + hashtable["ApplicationKey"]?.ToString() + "-small'\r\n\t\t\t\t\t\t\t\t\t\t\t\t}\r\n\t\t\t\t\t\t\t\t\t\t}\r\n\t\t\t\t\t\t\t\t});\r\n\t\t\t\t\t\t\t\ttypes['" + hashtable["ApplicationKey"]?.ToString() + "'] = MyDesktop." + hashtable["ApplicationKey"]?.ToString() + ";\r\n\t\t\t\t\t\t\t";
					}
				}
				else if (target == "window")
				{
					// For a window, each application gets a function named "open" plus its
					// ApplicationKey. The type 2 version calls parent.openWindow, replacing
					// {OBJECTID} in Parameters with the id in the browser.
					if (num == 2)
					{
						// In the generated script, the description argument is URI-decoded and its
						// first single quote removed; a JavaScript string replace only changes the
						// first match.
						text = text + "\r\n\t\t\t\t\t\t\tfunction open" + hashtable["ApplicationKey"]?.ToString() + "(id, description,type){\r\n\t\t\t\t\t\t\t\tvar desc = '" + HttpUtility.JavaScriptStringEncode(hashtable["Description"]?.ToString()) + "';\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\tvar desc2 = desc + ' - ' + decodeURIComponent(description).replace('\\'','');  \t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\tparent.openWindow('" + hashtable["ApplicationKey"]?.ToString() + "',desc2,'" + HttpUtility.JavaScriptStringEncode(hashtable["Parameters"]?.ToString()) + "'.replace('{OBJECTID}',id), true);\r\n\t\t\t\t\t\t\t}";
					}
					if (num == 1)
					{
						// Type 1 converts backslashes to forward slashes first. At run time the
						// script puts the physical application path in place of "~" and fills the
						// server name, object ID, description and external code/ID placeholders
						// before calling parent.openLocalApplication.
						text = text + "\r\n\t\t\t\t\t\t\tfunction open" + hashtable["ApplicationKey"]?.ToString() + "(id, description, type, objectExternalCode, objectExternalId){\r\n\t\t\t\t\t\t\t\tvar p1 = '" + HttpUtility.JavaScriptStringEncode(hashtable["Location"].ToString().Replace("\\", "/")) + "';\r\n\t\t\t\t\t\t\t\tvar p2 = '" + HttpUtility.JavaScriptStringEncode(hashtable["Parameters"].ToString().Replace("\\", "/")) + "';\r\n\t\t\t\t\t\t\t\tp1 = p1.replace('~','" + HttpContext.Current.Server.MapPath("~").ToString().Replace("\\", "/") + "');\r\n\t\t\t\t\t\t\t\tp1 = p1.replace('{SERVERNAME}','" + context.Request.ServerVariables["SERVER_NAME"] + "');\r\n\t\t\t\t\t\t\t\tp2 = p2.replace('~','" + HttpContext.Current.Server.MapPath("~").ToString().Replace("\\", "/") + "');\r\n\t\t\t\t\t\t\t\tp2 = p2.replace('{OBJECTID}',id);\r\n\t\t\t\t\t\t\t\tp2 = p2.replace('{DESCRIPTION}',description.replace('\\'',''));\r\n\t\t\t\t\t\t\t\tp2 = p2.replace('{EXTERNAL_CODE}',objectExternalCode);\r\n\t\t\t\t\t\t\t\tp2 = p2.replace('{EXTERNAL_ID}',objectExternalId);\r\n\t\t\t\t\t\t\t\tparent.openLocalApplication(p1,p2);\r\n\t\t\t\t\t\t\t}";
					}
					if (num == 3)
					{
						string text2 = hashtable["Location"].ToString().Replace("\\", "/") + hashtable["Parameters"].ToString().Replace("\\", "/");
						text = text + "\r\n\t\t\t\t\t\t\tfunction open" + hashtable["ApplicationKey"]?.ToString() + "(id, description,type){\r\n\t\t\t\t\t\t\t\tvar jAppUrl = ('" + HttpUtility.JavaScriptStringEncode(text2) + "');\r\n\t\t\t\t\t\t\t\tif(id != null) {\r\n\t\t\t\t\t\t\t\t\tjAppUrl = jAppUrl.replace('{OBJECTID}',id);\r\n\t\t\t\t\t\t\t\t}\r\n\t\t\t\t\t\t\t\tvar win = window.open(jAppUrl, '_blank');\r\n\t\t\t\t\t\t\t\twin.focus();\r\n\t\t\t\t\t\t\t}";
					}
				}
			}
			// Types other than 1, 2 and 3 add nothing.
			return text;
		}

	}

}
