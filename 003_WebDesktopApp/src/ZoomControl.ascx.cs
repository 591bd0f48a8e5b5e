/*
 * Plain user control; its Page_Load handler is empty and does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OmniaBaseLibrary;

public partial class Controls_ZoomControl : System.Web.UI.UserControl
{
	protected void Page_Load(object sender, EventArgs e)
	{
		
	}
}
