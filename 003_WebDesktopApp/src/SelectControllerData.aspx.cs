/*
 * On every load this page replaces a neutral UI culture with a specific one. It shows the log
 * search button only when showLogSearch is 1 and hands the controllers query value to the browser
 * as a JavaScript string variable. GetJSFrameworkRoot reads JSFrameworkRoot from app settings and
 * returns an empty string when the setting is absent or reading fails.
 */
using System;
using System.Configuration;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class MgFunctions_SelectControllerData : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e) {
		// A neutral UI culture is replaced by the culture whose id is that culture's keyboard
		// layout id.
		if (Thread.CurrentThread.CurrentUICulture.IsNeutralCulture) {
			// Create the new culture using the keyboard layout id of the default keyboard 
			// if no keyboard is found use the input language of the os
			System.Globalization.CultureInfo newculture = (System.Globalization.CultureInfo)new System.Globalization.CultureInfo(new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentUICulture.Name).KeyboardLayoutId).Clone();
			Thread.CurrentThread.CurrentUICulture = newculture;
		}

		// Any number other than 1 hides the button.
		btnShowLog.Visible = (int.Parse(Request["showLogSearch"]) == 1);
		// JavaScriptStringEncode keeps the value inside the single-quoted literal.
		ScriptManager.RegisterStartupScript(this, this.GetType(), "init", "var controllers='" + HttpUtility.JavaScriptStringEncode(Request["controllers"]) + "';", true);
	}

	public static string GetJSFrameworkRoot() {
		string jsFramework = string.Empty;

		// Any error while reading configuration leaves the empty string.
		try {
			if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["JSFrameworkRoot"]))
				jsFramework = ConfigurationManager.AppSettings["JSFrameworkRoot"];
		}
		catch {
		}

		return jsFramework;
	}
}
