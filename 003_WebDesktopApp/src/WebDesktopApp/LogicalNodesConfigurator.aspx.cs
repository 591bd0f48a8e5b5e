/*
 * Prepares the logical-node configurator page: it requires the SYSTEM_CONFIGURATOR_ACCESS function
 * code, builds an ExtJS border layout with one center panel, and on the first non-postback render
 * injects the version variable together with the grid and configurator scripts.
 */
using System;
using System.Configuration;

using log4net;
using System.Net.Http;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp
{
	public class LogicalNodesConfigurator : OMNIAPage
	{
		public override string GetPageAccessFunctionCode()
		{
			return "SYSTEM_CONFIGURATOR_ACCESS";
		}

		protected void Page_Load(object sender, EventArgs e)
		{


			// Attaching the handler here makes the script registration run later in the same
			// request, after the layout below is configured.
			PreRender += new EventHandler(EmptyPage_PreRender);

			((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
			//override is4Layout to test new design pattern
			Layout.is4Layout = true;
			//Set RenderAnyWay to true so that the layout is shown even
			//if openLayers script is not loaded.
			Layout.RenderAnyWay = true;
			Layout.CenterRegion.Visible = true;
			Layout.CenterRegion.Layout = "border";
			Layout.CenterRegion.AutoScroll = false;

			Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
		}

		private void EmptyPage_PreRender(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				OMNIA page = (OMNIA)this.Master;
				OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(Session);

				// A missing UIVersion setting becomes 0 through Convert.ToInt32, while a
				// non-numeric one throws.
				page.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);

				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nLogicalNodesConfigurator.js");
				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=LogicalNodesConfigurator.js");
			}
		}
	}

	
}
