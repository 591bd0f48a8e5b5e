/*
 * Serves an ExtJS search page and the page method that fills its grid. On first load it lays out a
 * border-layout centre panel and writes client variables into the header: time separator,
 * controllers and an optional date range. PreRender then adds the script files. The client calls
 * GetRS, which parses dates with getDate, builds an XML query with buildTextFiltert, runs it
 * through the WS_Search service and returns one page of rows, each with the start times found near
 * it.
 */
using System;
using System.Xml;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web;
using System.Globalization;
using WebDesktopApp.WS_Search;

public partial class SearchInstances : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every request, but it only registers scripts when the request
        // is not a postback.
        PreRender += new EventHandler(SearchInstances_PreRender);
        var masterPage = (OMNIA)Master;
        masterPage.FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        if (!IsPostBack)
        {
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;

            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

            var javaScriptVariables = "";

            // Each value is JavaScript-encoded before it goes between single quotes, so quotes or
            // line breaks in the query string cannot end the string literal.
            javaScriptVariables = "var UITimeSeparator ='" + HttpUtility.JavaScriptStringEncode(TimeSeparator) + "';";
            javaScriptVariables = javaScriptVariables + "var controllers = '" + HttpUtility.JavaScriptStringEncode(Request["controllers"]) + "';";
            String fromDate = Request.QueryString["from"];
            String toDate = Request.QueryString["to"];
            // Both from and to must be present to pass a range; if either is missing, the client
            // gets null for both.
            if (fromDate != null && toDate != null)
            {
                string query = @"
					var _sDateFrom = '" + HttpUtility.JavaScriptStringEncode(fromDate) + @"';
					var _sDateTo = '" + HttpUtility.JavaScriptStringEncode(toDate) + @"';";
                javaScriptVariables += query;
            }
            else
            {
                string query = @"
					var _sDateFrom = null;
					var _sDateTo = null;";
                javaScriptVariables += query;
            }


            masterPage.RegisterClientScriptResourceInHeader(javaScriptVariables, false);
        }

    }

    private void SearchInstances_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            var masterPage = (OMNIA)Master;
            masterPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            masterPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSearchPanel.js");
            masterPage.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=SearchInstances.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "SIGNALGROUPDIAGRAM_ACCESS";
    }

    /// <summary>
    /// Taken from the current UI culture, so the client formats times with the same separator as
    /// the server.
    /// </summary>
    private String TimeSeparator
    {
        get { return System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.TimeSeparator; }
    }

    [WebMethod]
    public static RSList GetRS(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        RSList result = new RSList();
        WebDesktopApp.WS_Search.WS_Search search = new WebDesktopApp.WS_Search.WS_Search();
        int areaID = int.Parse(sArea);
        DateTime _dtFrom;
        // A missing or empty sFrom defaults to 24 hours before now, and a missing or empty sTo
        // defaults to now.
        if (sFrom != null && sFrom.Length > 0)
        {
            _dtFrom = getDate(sFrom).Value;
        }
        else
        {
            _dtFrom = DateTime.Now.AddDays(-1);
        }
		
		DateTime _dtTo;
		if (sTo != null && sTo.Length > 0)
        {
            _dtTo = getDate(sTo).Value;
        }
        else
        {
            _dtTo = DateTime.Now;
        }		
        string textFilter = buildTextFiltert(filters, _dtFrom, _dtTo);
		
        DataTable dtResult = null;
        try
        {
            // Backslashes are stripped from the XML before it is sent. If the service call throws,
            // dtResult stays null and the result comes back with no rows added.
            dtResult = search.Search(areaID, textFilter.Replace("\\", ""));
        }
        catch
        {
        }
        if (dtResult != null)
        {
            result.RowCount = dtResult.Rows.Count;
            int i = 0;
            if (dtResult != null)
            {
                // PageNumber is used as the index of the first row, and i counts rows taken, so at
                // most MaximumRows are added: with PageNumber 20 and MaximumRows 10, rows 20 to 29
                // are returned.
                for (int j = PageNumber; j < dtResult.Rows.Count; j++)
                {
                    if (i++ >= MaximumRows)
                        break;
					DataRow row = dtResult.Rows[j];
					DataRow[] foundRows;					
					// Selects every row whose StartTime lies within one minute either side of this
					// row, the row itself included; 10:00:30 matches 09:59:30 to 10:01:30. The ":"
					// in the format is the culture's time separator, so dots are turned back into
					// colons.
					foundRows = dtResult.Select("StartTime >= '" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", ((DateTime)row["StartTime"]).AddMinutes(-1)).Replace(".",":") + "' AND StartTime <= '" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", ((DateTime)row["StartTime"]).AddMinutes(1)).Replace(".",":") + "'");
					
                    RS rs = new RS();
                    rs.ID = j.ToString();
                    rs.StartTime = (DateTime)row["StartTime"];
                    rs.StartTimeString = String.Format("{0:yyyy-MM-dd HH:mm:ss}", (DateTime)row["StartTime"]).Replace(".",":");
					rs.AdjacentOccurences = "";
					foreach(DataRow val in foundRows)
					{
						if(rs.AdjacentOccurences != "")
						{
							rs.AdjacentOccurences += "|";
						}
						// Neighbouring times are joined with "|" and written in the invariant
						// culture with milliseconds, unlike StartTimeString.
						rs.AdjacentOccurences += String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff}",((DateTime)val["StartTime"]));
					}
                    result.lstRS.Add(rs);
                }
            }
        }
        return result;
    }
	
	/// <summary>
	/// Builds OmniaSearch XML with StartDate, EndDate and a SearchType element holding one Filter
	/// child per later entry. filters[0] gives the type, time delay and time operator; each later
	/// entry gives type, id, operator and valueID, in that order.
	/// </summary>
	static private String buildTextFiltert(Object[][] filters,DateTime dtFrom, DateTime dtTo)
	{
		XmlDocument doc = new XmlDocument();
		XmlElement el = doc.CreateElement("OmniaSearch");
		XmlElement _dtFrom = doc.CreateElement("StartDate");
		XmlElement _dtTo = doc.CreateElement("EndDate");
		
		_dtFrom.InnerText = String.Format("{0:yyyy/MM/dd HH:mm:ss}",dtFrom);
		_dtTo.InnerText = String.Format("{0:yyyy/MM/dd HH:mm:ss}",dtTo);
		
		el.AppendChild(_dtFrom);
		el.AppendChild(_dtTo);
		
		XmlElement baseElement = doc.CreateElement("SearchType");
		XmlAttribute baseAttribute = doc.CreateAttribute("type");
		XmlAttribute timeDelayAttribute = doc.CreateAttribute("timedelay");
		XmlAttribute timeOperatorAttribute = doc.CreateAttribute("timeOperator");
		string type = (string)filters[0][0];
		baseAttribute.InnerText = type;
		decimal val = -1;
		// A numeric delay is multiplied by 1000, so "5" becomes "5000"; any other text is passed
		// through unchanged.
		if (decimal.TryParse((filters[0][1]).ToString(), out val))
		{
			timeDelayAttribute.InnerText = (val * 1000).ToString();
		}
		else
		{
			timeDelayAttribute.InnerText = (filters[0][1]).ToString();
		}
		timeOperatorAttribute.InnerText = (filters[0][2]).ToString();
		baseElement.Attributes.Append(baseAttribute);
		baseElement.Attributes.Append(timeDelayAttribute);
		baseElement.Attributes.Append(timeOperatorAttribute);

		for (int i = 1; i < filters.Length; i++)
		{
			XmlElement _filterElement = doc.CreateElement("Filter");
			XmlAttribute _type = doc.CreateAttribute("type");
			XmlAttribute _id = doc.CreateAttribute("id");
			XmlAttribute _operator = doc.CreateAttribute("operator");
			XmlAttribute _valueID = doc.CreateAttribute("valueID");

			_type.InnerText = (string)filters[i][0];
			_id.InnerText = (string)filters[i][1];
			_operator.InnerText = (string)filters[i][2];
			_valueID.InnerText = (string)filters[i][3];

			_filterElement.Attributes.Append(_type);
			_filterElement.Attributes.Append(_id);
			_filterElement.Attributes.Append(_operator);
			_filterElement.Attributes.Append(_valueID);
			
			baseElement.AppendChild(_filterElement);
		}
		el.AppendChild(baseElement);
		doc.AppendChild(el);
		return doc.InnerXml;
	}	

    /// <summary>
    /// Expects "month/day/year hour:minute", split on the space, the slashes and the colon, and
    /// always sets seconds to zero. A missing part, a non-number or an out-of-range value returns
    /// null.
    /// </summary>
    static private DateTime? getDate(String sDate)
    {
        Int32 Year, Month, Day, Hour, Minute = 0;
        DateTime? ret = null;
        try
        {

            String[] dateSplit0 = sDate.Split(' ');

            String[] dateSplit = dateSplit0[0].Split('/');
            String[] timeSplit = dateSplit0[1].Split(':');

            Year = Convert.ToInt32(dateSplit[2]);
            Month = Convert.ToInt32(dateSplit[0]);
            Day = Convert.ToInt32(dateSplit[1]);

            Hour = Convert.ToInt32(timeSplit[0]);
            Minute = Convert.ToInt32(timeSplit[1]);
            ret = new DateTime(Year, Month, Day, Hour, Minute, 0);
        }
        catch
        {
            ret = null;
        }

        return ret;
    }
}
