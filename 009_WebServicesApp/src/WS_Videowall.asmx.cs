/*
 * Exposes video-wall management as SOAP web methods that list displays, perspectives and sources,
 * read displet layout data, put a perspective on a display and reassign displet sources. Each
 * method opens its own session through GetServiceAndSessionIds, makes its calls on the management
 * client, then ends the session. List results come back as DataTables. Errors are logged, never
 * rethrown. A failed call instead yields an empty table, null, false or an empty list, depending
 * on the method. An event notification DTO sits alongside in the same file.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Collections.Generic;
using System.ServiceModel;
using CommonLibrary;
using WebServicesApp.PerspectiveMgtAPIImpl;
using System.Net;
using OmniaUtils;
using Newtonsoft.Json;

/// <summary>
/// Descrizione di riepilogo per WS_Videowall
/// </summary>

[WebService(Namespace = "http://omnia.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_Videowall : System.Web.Services.WebService
{
    /// <summary>
    ///  Return the display list
    /// </summary>
    [WebMethod(Description = "Get the display list")]
    public DataTable DisplayList()
    {
        DataTable dt = new DataTable("Display");
        dt.Columns.Add("ID", typeof(Int32));
        dt.Columns.Add("Name", typeof(String));
        try
        {
            // Every web method follows this order: open a session, make its calls, then end the
            // session as the last step inside the try.
            PerspectiveMgtAPI mService = null; sessionId mSessionId = null; GetServiceAndSessionIds("DisplayList", ref mService, ref mSessionId);

            objectId[] displayObjIds = null;
            displayObjIds = mService.listDisplays(mSessionId);
            // The details come from one batch call, and the rows are read from it by the same
            // index as the id array.
            displayInfo[] displayInfos = mService.getDisplaysInfo(mSessionId, displayObjIds);
            if (displayObjIds.Length!=0)
            {
                DataRow row;
                for (Int32 i = 0; i < displayObjIds.Length; i++)
                {
                    row = dt.NewRow();
                    row["ID"] = displayInfos[i].displayId.id;
                    row["Name"] = displayInfos[i].name;
                    dt.Rows.Add(row);
                } // end for i

                // ToTable copies the rows in Name order into a new table, so dt no longer refers
                // to the unsorted one.
                System.Data.DataView dw = dt.DefaultView;
                dw.Sort = "Name";
                dt = dw.ToTable();

                // The fixed ID 0 row is added after sorting and inserted at position 0, so it
                // always comes first. It is only added when at least one display exists.
                row = dt.NewRow();
                row["ID"] = 0;
                row["Name"] = "REPLACELOCALIZEDSTRING";
                dt.Rows.InsertAt(row, 0);
            }
            mService.endSession(mSessionId);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        return dt;
    }

    /// <summary>
    /// Return the perspectives list
    /// </summary>
    [WebMethod(Description = "Get the perspective list")]
    public DataTable PerspectiveList()
    {
        DataTable dt = new DataTable("Perspective");
        dt.Columns.Add("ID", typeof(Int32));
        dt.Columns.Add("Name", typeof(String));
        dt.Columns.Add("Width", typeof(Decimal));
        dt.Columns.Add("Height", typeof(Decimal));
        // This column holds a List<int> object per row, not a scalar value.
        dt.Columns.Add("Displets", typeof(List<Int32>));
        try
        {
            PerspectiveMgtAPI mService = null; sessionId mSessionId = null; GetServiceAndSessionIds("PerspectiveList", ref mService, ref mSessionId);

            objectId[] perspObjIds;
            perspObjIds = mService.listPerspectives(mSessionId);
            perspectiveInfo2[] perspectivesInfos = mService.getPerspectivesInfo2(mSessionId, perspObjIds);
            if (perspObjIds.Length!=0)
            {
                for (Int32 i = 0; i < perspObjIds.Length; i++)
                {
                    DataRow row;
                    row = dt.NewRow();
                    row["ID"] = perspectivesInfos[i].perspectiveId.id;
                    row["Name"] = perspectivesInfos[i].name;
                    row["Width"] = (Decimal)perspectivesInfos[i].width;
                    row["Height"] = (Decimal)perspectivesInfos[i].height;

                    List<int> displetIds = new List<int>();
                    // The null check sits in the loop condition, so a perspective with no displet
                    // array gets an empty list rather than an exception.
                    for (int j = 0; perspectivesInfos[i].displetIds != null && j < perspectivesInfos[i].displetIds.Length; j++)
                    {
                        displetIds.Add(perspectivesInfos[i].displetIds[j].id);
                    }

                    row["Displets"] = displetIds;
                    dt.Rows.Add(row);
                } // end for i
            }
           
            mService.endSession(mSessionId);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        // Sorting happens outside the try, so a failed call still returns the empty, correctly
        // shaped table.
        System.Data.DataView dw = dt.DefaultView;
        dw.Sort = "Name";
        dt = dw.ToTable();
        return dt;
    }

    /// <summary>
    /// Return the sources list
    /// </summary>
    [WebMethod(Description = "Get the source list")]
    public DataTable SourceList()
    {
        DataTable dt = new DataTable("Source");
        dt.Columns.Add("ID", typeof(Int32));
        dt.Columns.Add("Name", typeof(String));
        try
        {
            PerspectiveMgtAPI mService = null; sessionId mSessionId = null; GetServiceAndSessionIds("SourceList", ref mService, ref mSessionId);

            objectId[] sourceObjIds;
            sourceObjIds = mService.listSources(mSessionId);
            sourceInfo[] sources = mService.getSourcesInfo(mSessionId, sourceObjIds);
            if (sourceObjIds.Length!=0)
            {
                for (Int32 i = 0; i < sourceObjIds.Length; i++)
                {
                    DataRow row;
                    row = dt.NewRow();
                    row["ID"] = sources[i].sourceId.id;
                    row["Name"] = sources[i].name;
                    dt.Rows.Add(row);
                } // end for i
            }
            mService.endSession(mSessionId);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        System.Data.DataView dw = dt.DefaultView;
        dw.Sort = "Name";
        dt = dw.ToTable();
        return dt;
    }

    /// <summary>
    /// Get the displet data
    /// </summary>
    [WebMethod(Description = "Get the displet data")]
    public DataTable DispletsData(Int32[] IDDisplets)
    {
        DataTable dt = new DataTable("Displet");
        dt.Columns.Add("ID", typeof(Int32));
        dt.Columns.Add("Name", typeof(String));
        dt.Columns.Add("SourceID", typeof(Int32));
        dt.Columns.Add("X", typeof(Decimal));
        dt.Columns.Add("Y", typeof(Decimal));
        dt.Columns.Add("Width", typeof(Decimal));
        dt.Columns.Add("Height", typeof(Decimal));
        dt.Columns.Add("ParentPerspectiveID", typeof(Int32));
        try
        {
            PerspectiveMgtAPI mService = null; sessionId mSessionId = null; GetServiceAndSessionIds("DispletsData", ref mService, ref mSessionId);

            // The plain integer ids are wrapped into objectId instances because the client API
            // takes those.
            objectId[] displetIDs = new objectId[IDDisplets.Length];
            for (Int32 i = 0; i < IDDisplets.Length; i++)
            {
                displetIDs[i] = new objectId();
                displetIDs[i].id = IDDisplets[i];
            }
            if (displetIDs.Length!=0)
            {
                // One remote call is made per requested displet. Rows keep the input order and are
                // not sorted. An empty input array yields an empty table.
                for (Int32 i = 0; i < displetIDs.Length; i++)
                {
                    displetInfo2 displet = mService.getDispletInfo2(mSessionId, displetIDs[i]);
                    DataRow row;
                    row = dt.NewRow();
                    row["ID"] = displet.displetId.id;
                    row["Name"] = displet.name;
                    row["SourceID"] = displet.sourceId.id;
                    row["X"] = Convert.ToDecimal(displet.x);
                    row["Y"] = Convert.ToDecimal(displet.y);
                    row["Width"] = Convert.ToDecimal(displet.width);
                    row["Height"] = Convert.ToDecimal(displet.height);
                    row["ParentPerspectiveID"] = displet.parentPerspectiveID;
                    dt.Rows.Add(row);

                } // end for i

            }
            mService.endSession(mSessionId);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        return dt;
    }

    /// <summary>
    /// Return the displet ids of a perspective
    /// </summary>
    [WebMethod(Description = "Get the perspective list")]
    public Int32[] DispletsFromPerspective(Int32 IDPerspective)
    {
        Int32[] displetsID = null;
        try
        {
            PerspectiveMgtAPI mService = null; sessionId mSessionId = null; GetServiceAndSessionIds("DispletsFromPerspective", ref mService, ref mSessionId);

            objectId perspectiveID = new objectId();
            perspectiveID.id = IDPerspective;
            perspectiveInfo2 perspectivesInfos = mService.getPerspectiveInfo2(mSessionId, perspectiveID);
            // Null is returned both when the perspective has no displets and when the call fails.
            if (perspectivesInfos != null && perspectivesInfos.displetIds.Length!=0)
            {
                displetsID = new Int32[perspectivesInfos.displetIds.Length];
                for (Int32 i = 0; i < perspectivesInfos.displetIds.Length; i++)
                    displetsID[i] = perspectivesInfos.displetIds[i].id;
            }
            mService.endSession(mSessionId);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        return displetsID;
    }

    /// <summary>
    /// Set the perspecive on the display
    /// </summary>
    [WebMethod(Description = "Send perspective to display")]
    public Boolean SendPerspectiveToDisplay(Int32 IDPerspective, String displayName)
    {
        Boolean ret = true;
        try
        {
            PerspectiveMgtAPI mService = null; sessionId mSessionId = null; GetServiceAndSessionIds("SendPerspectiveToDisplay", ref mService, ref mSessionId);

            objectId displayID = mService.findDisplay(mSessionId, displayName);
            objectId perspectiveId = new objectId();

            // The display's own size is read so that the perspective can be opened to fill it.
            displayInfo3 displayInfo = mService.getDisplayInfo3(mSessionId, displayID);

            perspectiveId.id = IDPerspective;
            // Existing perspectives are removed from the display before the new one is opened at
            // origin 0,0 with the display's full width and height.
            mService.unshareAllPerspectivesFromDisplay(mSessionId, displayID);
            mService.openPerspectiveOnDisplay(mSessionId, displayID, perspectiveId, 0, 0, Convert.ToInt32(displayInfo.width), Convert.ToInt32(displayInfo.height));
            mService.endSession(mSessionId);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
            // A false return is the only failure signal. The exception message goes only to the
            // log.
            ret = false;
        }
        return ret;
    }

    /// <summary>
    /// Update perspective (all displets change source)
    /// </summary>
    [WebMethod(Description = "Update perspective")]
    public List<string> UpdatePerspective(Int32 IDPerspective, String[] Displets)
    {
        //string par:
        //Displet1ID,id_src1  => ex: 95,5 => displet 95 set source 5
        List<string> retList = new List<string>();
        Int32 IDDisplet = 0;
        Int32 IDSource = 0;
        try
        {
            PerspectiveMgtAPI mService = null; sessionId mSessionId = null; GetServiceAndSessionIds("UpdatePerspective", ref mService, ref mSessionId);

            // This instance is replaced by each getDispletInfo result. It is only a starting
            // value.
            displetInfo dispInfo = new displetInfo();
            objectId perspectiveID = new objectId();
            perspectiveID.id = IDPerspective;
            perspectiveInfo2 perspectivesInfo = mService.getPerspectiveInfo2(mSessionId, perspectiveID);


            // The perspective name is always the first entry, so an empty returned list can only
            // mean that an exception cleared it.
            retList.Add(perspectivesInfo.name);

            for (int i = 0; i < Displets.Length; i++)
            {
                // The input string is split once per part. An entry without a comma or with a
                // non-number throws, and the whole update is then reported as failed, even though
                // earlier displets may already have been changed.
                IDDisplet = Convert.ToInt32(Displets[i].Split(',')[0]);
                IDSource = Convert.ToInt32(Displets[i].Split(',')[1]);

                // Displet ids that do not belong to this perspective are silently skipped.
                objectId objid = perspectivesInfo.displetIds.Where(f => f.id == IDDisplet).FirstOrDefault();
                if (objid != null)
                {
                    dispInfo = mService.getDispletInfo(mSessionId, objid);
                    // A displet that is already on the requested source is left alone and adds no
                    // entry to the list.
                    if (dispInfo.sourceId.id != IDSource)
                    {
                        objectId sourceObjid = new objectId();
                        sourceObjid.id = IDSource;
                        // get source description
                        sourceInfo exSource = mService.getSourceInfo(mSessionId, dispInfo.sourceId);
                        sourceInfo newSource = mService.getSourceInfo(mSessionId, sourceObjid);
                        // log source changes ...

                        retList.Add(newSource.name + "  -->  " + exSource.name);

                        dispInfo.sourceId = sourceObjid;

                        // Only "source" is named in the settings passed with the modified info
                        // record.
                        String[] settings = { "source" };
                        // update source
                        mService.setDispletInfo(mSessionId, dispInfo.displetId, dispInfo, settings);
                    }
                }
            } // end for i
            mService.endSession(mSessionId);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
            // Partial results are dropped so that callers see an empty list on any error.
            retList.Clear();
        }
        return retList;
    }


    /// <summary>
    /// Fills both ref arguments with a fresh client and a new session named after the calling
    /// method. Failures are only logged, so the arguments can stay null, and the caller then fails
    /// at its first service call and ends up in its own catch.
    /// </summary>
    private void GetServiceAndSessionIds(String sessionName, ref PerspectiveMgtAPI mService, ref sessionId mSessionId)
    {
        try
        {
            WebProxy myProxy = new WebProxy();
            mService = new PerspectiveMgtAPI();
            // A timeout of -1 means the SOAP client waits indefinitely for each call.
            mService.Timeout = -1;
            mService.Proxy = myProxy;
            mSessionId = mService.startSession(sessionName, "");
            mService.configureSessionTimout(mSessionId, -1 * 2);
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
    }
}

namespace WebServicesApp
{
    /// <summary>
    /// Plain property bag for one event instance: id, code and title, start time, severity, an x/y
    /// position, an icon name, and free-text notes and details.
    /// </summary>
    public class EventNotificationDto
    {
        public Int32 eventInstanceId { get; set; }
        public String eventCode { get; set; }
        public String eventTitle { get; set; }
        public DateTime startTime { get; set; }
        public Int32 severity { get; set; }
        public Double x { get; set; }
        public Double y { get; set; }
        public String iconName { get; set; }
        public String notes { get; set; }
        public String details { get; set; }
    }
}
