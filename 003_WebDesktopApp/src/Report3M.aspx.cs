/*
 * Serves a page that lists hot lists with server-side paging, filtering and sorting. Page_Load
 * sets up a border layout in the center region for ExtJS 3.4.1 and hooks PreRender, which on the
 * first request registers the client scripts in the page header. The client then calls the static
 * GetHotLists web method. It loads every hot list from the configuration service and keeps those
 * whose LastUpdate falls in the optional date range. It then applies text filters on code and
 * desc, sorts, and returns one slice of rows plus the filtered total in a HotLists object.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Linq;
using System.Web.UI.HtmlControls;
using HtmlAgilityPack;
using WebDesktopApp.WS_Configuration;
using log4net;
using log4net.Config;
using log4net.Repository;

public class Report3M : OMNIAPage
{
  protected void Page_Load(object sender, EventArgs e)
  {
    ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

    // The handler is attached on every load, postbacks included, but Report3M_PreRender registers
    // scripts only on the first request.
    PreRender += new EventHandler(Report3M_PreRender);

    Layout.RenderAnyWay = true;
    Layout.CenterRegion.Visible = true;
    Layout.CenterRegion.Layout = "border";
    Layout.CenterRegion.AutoScroll = false;

    if (!IsPostBack)
    {
      // The panel component is added only on the initial request; a postback keeps the layout
      // settings above but adds no new component.
      Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
    }
  }

  private void Report3M_PreRender(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {

      OMNIA ch = (OMNIA)Master;
      ch.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js");
      ch.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/print/Printer-all.js");
      ch.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=Report3M.js");
      ch.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStatusReport.js");
    }
  }

  /// <summary>
  /// Report3MExporter returns the same code, so the list page and its Excel export share one access
  /// code.
  /// </summary>
  public override string GetPageAccessFunctionCode()
  {
    return "REPORT3M_ACCESS";
  }

  /// <summary>
  /// PageNumber is used as a row offset by Skip, not as a page index: PageNumber 50 with
  /// MaximumRows 25 returns rows 51 to 75 of the filtered, sorted list. If the service returns null
  /// or no rows, the result is an empty HotLists with total 0.
  /// </summary>
  [System.Web.Services.WebMethod]
  public static HotLists GetHotLists(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters,  string sFrom, string sTo)
  {
    HotLists hotLists = new HotLists();

    WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();
    DataTable dt = service.GetHotLists();

    if (dt != null && dt.Rows.Count > 0)
    {
      DateTime? dfrom = null;
      DateTime? dto = null;

      // An empty or unparsable date leaves its bound null, because getDate returns null on
      // failure, so a bad sFrom acts as no lower limit.
      if (!string.IsNullOrEmpty(sFrom))
      {
        dfrom = getDate(sFrom);
      }
      if (!string.IsNullOrEmpty(sTo))
      {
        dto = getDate(sTo);
      }

      // The where clause covers four cases: no bounds keeps every row, only an upper bound keeps
      // LastUpdate <= to, only a lower bound keeps LastUpdate >= from, and both keep rows inside
      // the range with both ends inclusive. The description gets the version appended, so "Main"
      // with Version 3 becomes "Main v3".
      List<HotList> myHotLists =
            (from d in dt.AsEnumerable()
             where (!dfrom.HasValue && !dto.HasValue || !dfrom.HasValue && d.Field<DateTime>("LastUpdate") <= dto || d.Field<DateTime>("LastUpdate") >= dfrom && !dto.HasValue || d.Field<DateTime>("LastUpdate") >= dfrom && d.Field<DateTime>("LastUpdate") <= dto)
             select new HotList
             {
               code = d.Field<string>("Name"),
               listid = d.Field<int>("HotListID"),
               utime = d.Field<DateTime>("LastUpdate"),
               desc = d.Field<string>("Description") + " v" + d.Field<int>("Version").ToString()
             }).ToList();

      if (myHotLists == null) myHotLists = new List<HotList>();

      // ricerca codice codice
      if (filters != null)
      for (int i=0; i < filters.Length; i++)
       {
            // Each filter is a pair of field name and a dictionary holding "type" and "value". The
            // cast requires the second element to arrive as Dictionary<string, Object>.
            Object[] filter = filters[i];
            string field = filter[0].ToString();
            Dictionary<string, Object> myData = (Dictionary<string, Object>)filter[1];
            string tipo = myData["type"].ToString();
            // Only "string" filters on "code" or "desc" are applied; other types and fields are
            // ignored. Each filter narrows the list further, so several filters combine as AND.
            if (tipo == "string")
            {
                string rc = myData["value"].ToString();

                switch (field)
                {
                    case "code":
                            myHotLists = myHotLists.Where(d => Util.InsensitiveContains(d.code, rc)).ToList();
                        break;

                    case "desc":
                             myHotLists = myHotLists.Where(d => Util.InsensitiveContains(d.desc, rc)).ToList();
                            break;
                 }
            }
        }


        // An unknown SortField leaves the order unchanged, and any Direction other than exactly
        // "ASC" sorts descending.
        if (!string.IsNullOrEmpty(SortField))
        {
            switch (SortField)
            {
                case "code":
                         if (Direction == "ASC") myHotLists = myHotLists.OrderBy(row => row.code).ToList();
                         else myHotLists = myHotLists.OrderByDescending(row => row.code).ToList();
                        break;

                case "desc":
                     if (Direction == "ASC") myHotLists = myHotLists.OrderBy(row => row.desc).ToList();
                     else myHotLists = myHotLists.OrderByDescending(row => row.desc).ToList();
                        break;

                case "utime":
                    if (Direction == "ASC") myHotLists = myHotLists.OrderBy(row => row.utime).ToList();
                    else myHotLists = myHotLists.OrderByDescending(row => row.utime).ToList();
                    break;
             }
        }

        // The total is counted after filtering and before paging, so the client pager sees the
        // full match count rather than the slice size.
        hotLists.total = myHotLists.Count;
        var rows = myHotLists.Skip(PageNumber).Take(MaximumRows);
        hotLists.data = rows.ToList();
    }

    return hotLists;
  }
  /// <summary>
  /// DateTime.Parse uses the current culture; any parse exception is swallowed and yields null.
  /// </summary>
  private static DateTime? getDate(string sDate)
  {
      DateTime? rc = null;

      try
      {
          rc = DateTime.Parse(sDate);
      }
      catch
      {
          rc = null;
      }

      return rc;
  }

/// <summary>
/// This is the JSON shape returned to the client; data starts as an empty list, so a result with no
/// rows still serializes as an empty array.
/// </summary>
public class HotLists
    {
      int _rowCount;
      public int total { get { return _rowCount; } set { _rowCount = value; } }
      public List<HotList> data = new List<HotList>();
    }

    /// <summary>
    /// The property names match the field and sort keys handled in GetHotLists.
    /// </summary>
    public class HotList
    {
        int _listid;
        string _code;
        string _description;
        DateTime _utime;

        public int listid { get { return _listid; } set { _listid = value; } }
        public string code { get { return _code; } set { _code = value; } }
        public string desc { get { return _description; } set { _description = value; } }
        public DateTime utime { get { return _utime; } set { _utime = value; } }
    }
}
