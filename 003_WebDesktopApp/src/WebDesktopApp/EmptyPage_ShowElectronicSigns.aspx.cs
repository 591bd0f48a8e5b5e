/*
 * Sets up a page for electronic-sign dynamic content: the server side only builds an ExtJS border
 * layout with one center panel and injects scripts into the header, and the screen itself comes
 * from scripts served by JavaScriptHandler.ashx. Access is gated by the function code returned
 * from GetPageAccessFunctionCode. Page_Load subscribes the PreRender handler, which registers the
 * scripts only on the first, non-postback request.
 */
using System;
using System.Configuration;

using log4net;

namespace WebDesktopApp
{
	public class ElectronicSignsDynamicContent : OMNIAPage
	{
		public override string GetPageAccessFunctionCode()
		{
			return "ELECTRONIC_SIGN_DYNAMIC_CONTENT_ACCESS";
		}

		protected void Page_Load(object sender, EventArgs e)
		{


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
				// The user rights decide only whether the inline panel definition below gets a
				// 'plus' tool that opens the event model configurator window; without edit rights
				// on EVENT_MODEL the tools array stays empty.
				OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(Session);

				// AppSettings gives null for a missing UIVersion key, which Convert.ToInt32 turns
				// into 0, so the header then declares OmniaVersion = 0; a non-numeric value throws
				// a FormatException.
				page.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);

				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nElectronicSignsDynamicContent.js");
				page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ElectronicSignsDynamicContent.js");

				//test source
				 page.RegisterClientScriptResourceInHeader(
					 "Ext.define('Omnia.TestGrid.ux.ListPanel', {" +
					 "extend: 'Ext.panel.Panel'," +
					 "alias: 'widget.listPanel'," +
					 "alternateClassName: 'arcnosListPanel'," +
					 "header:{" +
					 "title: 'Test Grid'," +
					 "style:{" +
					 "backgroundColor: '#157FCC'," +
					 "backgroundImage: 'none'" +
					 "}" +
					 "}," +
					 "html: 'Here we place the grid with all event models'," +
					 "iconCls: 'bogus'," +
					 "tools: [" +
                    (userRights.UserCanEdit("EVENT_MODEL") ?
                        "{" +
                        "type: 'plus'," +
                        "callback: function() { " +
                        "var url = 'EventModelEditor.aspx';  " +
                        "parent.openWindow('evtmodeledit', 'Event Model Configurator', 'idModel=0');" +
                        "}" +
                        "}" :
                         ""
                    )
                    + "]," +
                    "maximizable: true," +
                    "minimizable: true," +
                    "closable: false}); ", false);
			}
		}
	}
}
