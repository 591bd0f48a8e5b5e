/*
 * Hosts the event attribute editor window. On the first request InitPage reads these from the
 * request: the event, attribute, type, subtype and unit ids, the value, the value description and
 * the action. It then sets a fit layout with only the center region shown and hooks PreRender. The
 * PreRender handler turns those fields into a subSystem object literal and other globals in the
 * page header, then adds the editor's localisation and page scripts. The fields carry the request
 * data from InitPage to PreRender within one request.
 */
using System;
using System.Configuration;
using System.Web;

public partial class EventAttributeEditor : OMNIAPage
{
    /// <summary>
    /// Ids parsed from the request. Any that is missing or non-numeric stays 0, because TryParse
    /// writes 0 when it fails.
    /// </summary>
    int eventInstanceId;
    int idAttribute;
    int idType;
    int idSubType;
    int idUnit;

    /// <summary>
    /// Text values stay empty when the request omits them.
    /// </summary>
    string Value = "";
    string ValueDescription = "";
    string action = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            InitPage();
        }
    }

    private void InitPage()
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        int uiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
        // Request[...] looks through the query string, form, cookies and server variables. A null
        // or non-numeric value makes TryParse set 0, so idType=abc is written to the client as
        // idType:0.
        Int32.TryParse(Request["eventInstanceId"], out eventInstanceId);
        Int32.TryParse(Request["idAttribute"], out idAttribute);
        Int32.TryParse(Request["idType"], out idType);
        Int32.TryParse(Request["idSubType"], out idSubType);
        

        // The null check only skips TryParse. An absent idUnit ends as 0 either way.
        if (Request["idUnit"] != null) 
        Int32.TryParse(Request["idUnit"], out idUnit);

        if (Request["Value"] != null)
            Value = Request["Value"];

        if (Request["ValueDescription"] != null)
            ValueDescription = Request["ValueDescription"];

        // action is taken as given and is null when absent. JavaScriptStringEncode turns null into
        // an empty string when the value is written out.
        action = Request["action"];

        
        this.PreRender += new EventHandler(this.EventAttributeEditor_PreRender);
        // Always true here, since Page_Load calls InitPage only when IsPostBack is false.
        if (!IsPostBack)
        {

            this.Layout.is4Layout = true;

            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            // fit makes the single center component fill the region. West, east and south are
            // hidden, so the center takes the whole window.
            this.Layout.CenterRegion.Layout = "fit";
            this.Layout.CenterRegion.AutoScroll = false;

            this.Layout.WestRegion.Visible = false;
            this.Layout.EastRegion.Visible = false;
            this.Layout.SouthRegion.Visible = false;
        }
    }

    private void EventAttributeEditor_PreRender(Object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)Master;
            if (Request["tabid"] != null)
            {
                // The ternary maps an empty tabid to String.Empty, the same value. windowid is 'w'
                // plus the encoded tab id, so tabid=12 gives windowid = 'w12'.
                String str = String.IsNullOrEmpty(Request["tabid"].ToString()) ? String.Empty : Request["tabid"].ToString();

                master.RegisterClientScriptResourceInHeader(@"
                    var windowid = 'w" + HttpUtility.JavaScriptStringEncode(str) + @"';

                ", false);

            }

            // When the request has no parentid, no parentid variable is written at all.
            if (Request["parentid"] != null)
            {
                String str = String.IsNullOrEmpty(Request["parentid"].ToString()) ? String.Empty : Request["parentid"].ToString();

                master.RegisterClientScriptResourceInHeader(@"
                    var parentid = '" + HttpUtility.JavaScriptStringEncode(str) + @"';

                ", false);

            }


            // Int ids go in unquoted. The text values are escaped with JavaScriptStringEncode
            // before they are placed between single quotes, so a quote in Value cannot close the
            // literal early.
            master.RegisterClientScriptResourceInHeader(" var subSystem = { id: 'eventattributeedit', description: 'Event Attribute', iconCls: 'icon-systems-traffic-control', 'default': true, action: '" + HttpUtility.JavaScriptStringEncode(action) + "', eventInstanceId:" + eventInstanceId.ToString() + ", idAttribute:" + idAttribute.ToString() + ", idType:" + idType.ToString() + ", idSubType:" + idSubType.ToString() + ", idUnit:" + idUnit.ToString() + ", Value:'" + HttpUtility.JavaScriptStringEncode(Value) + "', ValueDescription:'" + HttpUtility.JavaScriptStringEncode(ValueDescription) + "'};", false);
            // isRTL is written as a bare true or false, taken from RTL.IsSupported for the current
            // session.
            master.RegisterClientScriptResourceInHeader(" var isRTL = " + (RTL.IsSupported(Session) ? "true" : "false") + ";", false);


            // The localisation script is added before the editor script.
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventAttributeEditor.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventAttributeEditor.js");
        }
    }

    /// <summary>
    /// Gets the access function code.
    /// </summary>
    /// <value>The access function code.</value>
    public override string GetPageAccessFunctionCode()
    {
        return "MAPVIEW_ACCESS";
    }
}
