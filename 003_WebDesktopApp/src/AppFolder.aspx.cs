/*
 * Sets up an application-folder page whose behaviour lives in scripts/AppFolder.js. On the first
 * request it shows the center and north layout regions and includes that script. The base page
 * checks the session rights against the function code returned below.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp;
using WebDesktopApp.WS_Access;
using ExtComponents;
   
    public partial class AppFolder : OMNIAPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {   
                Layout.CenterRegion.Visible = true;
                Layout.NorthRegion.Visible = true;
              
                    ScriptManager.RegisterClientScriptInclude(this, GetType(), "AppFolderInclude", "scripts/AppFolder.js");
            }
         }

        public override string GetPageAccessFunctionCode()
        {
            return "AppFolder.aspx";
        }

    }
