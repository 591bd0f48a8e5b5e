/*
 * Exports alarm and equipment data as XML documents through SOAP web methods. Each method runs a
 * stored procedure through a new DbManager, walks the returned rows and builds the XML as a
 * string, escaping each text field. It then parses that string into an XmlDocument for the reply.
 * A null or empty result gives just the empty root element. Any exception raised inside the try is
 * returned as an Exception element under the same root, so callers get a document with the
 * expected root name whenever that final parse succeeds.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Security;
using System.Text;
using System.Xml;

/// <summary>
/// Summary description for WS_DataExport.
/// </summary>
[WebService(Namespace = "http://omnia.example/")]
public class WS_DataExport : System.Web.Services.WebService
{
    public WS_DataExport()
    {
    }

    [WebMethod(Description = "Get active alarms, return a xml list of active alarms.")]
    public XmlDocument GetActiveAlarms()
    {
        // This is the default reply when the query returns null or no rows, an empty list rather
        // than an error.
        string s = "<AlarmList></AlarmList>";
        try
        {
            DbManager db = new DbManager();
            // This must be set before ExecuteQuery so the name passed there runs as a stored
            // procedure.
            db.CommandType = CommandType.StoredProcedure;

            DataTable dt = db.ExecuteQuery("ExportDataGetActiveAlarms");
            if (dt != null && dt.Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<AlarmList>");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sb.Append("<Alarm>");
                    DataRow dr = dt.Rows[i];

                    // A null StartTime or UpdateTime is reported as the time of this request
                    // rather than left empty.
                    DateTime start = DateTime.Now;
                    DateTime updateTime = DateTime.Now;
                    if (dr["StartTime"] != DBNull.Value)
                    {
                        start = (DateTime)dr["StartTime"];
                    }
                    if (dr["UpdateTime"] != DBNull.Value)
                    {
                        updateTime = (DateTime)dr["UpdateTime"];
                    }

                    // Escape turns markup characters into entities, so a code such as A<1 becomes
                    // A&lt;1 and the string stays well formed for LoadXml. A DBNull column's
                    // ToString gives an empty string, so that element is written empty.
                    sb.Append("<EquipmentType>" + SecurityElement.Escape(dr["EquipmentType"].ToString()) + "</EquipmentType>");
                    sb.Append("<EquipmentID>" + SecurityElement.Escape(dr["EquipmentID"].ToString()) + "</EquipmentID>");
                    sb.Append("<Code>" + SecurityElement.Escape(dr["AlarmCode"].ToString()) + "</Code>");
                    sb.Append("<Description>" + SecurityElement.Escape(dr["AlarmDescription"].ToString()) + "</Description>");
                    // "u" format gives sortable universal form, e.g. 2020-03-05 14:07:09Z; the
                    // value is converted from server local time to UTC first, so the Z suffix
                    // is accurate.
                    sb.Append("<StartTime>" + start.ToUniversalTime().ToString("u") + "</StartTime>");
                    sb.Append("<UpdateTime>" + updateTime.ToUniversalTime().ToString("u") + "</UpdateTime>");
                    // This method never fills in an end time, but it always writes the element so
                    // each Alarm has the same children as in GetAllAlarms.
                    sb.Append("<EndTime />");

                    sb.Append("</Alarm>");

                }
                sb.Append("</AlarmList>");
                s = sb.ToString();
            }
        }
        catch (Exception ex)
        {
            // The message is escaped too because it goes inside the same root and is parsed below.
            s = "<AlarmList><Exception>" + SecurityElement.Escape(ex.Message) + "</Exception></AlarmList>";
        }

        // This runs outside the try, so it handles every outcome: rows, an empty result or a
        // caught exception.
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(s);

        return doc;
    }

    [WebMethod(Description = "Get all alarms matching time period parameters, return a xml list of alarms.")]
    public XmlDocument GetAllAlarms(DateTime? fromDate, DateTime? toDate)
    {
        string s = "<AlarmList></AlarmList>";
        try
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.StoredProcedure;
            //parameters
            if (fromDate != null && fromDate.HasValue)
            {
                db.AddParameter("@p_from_date", fromDate);
            }
            else
            {
                // When no date is given, the parameter is still added with a null value, so the
                // procedure always receives both @p_from_date and @p_to_date.
                db.AddParameter("@p_from_date", null);
            }
            if (toDate != null && toDate.HasValue)
            {
                db.AddParameter("@p_to_date", toDate);
            }
            else
            {
                db.AddParameter("@p_to_date", null);
            }

            DataTable dt = db.ExecuteQuery("ExportDataGetAllAlarms");            
            if (dt != null && dt.Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<AlarmList>");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sb.Append("<Alarm>");
                    DataRow dr = dt.Rows[i];

                    DateTime start = DateTime.Now;
                    DateTime updateTime = DateTime.Now;
                    // This stays null unless the row has an EndTime.
                    string end = null;
                    if (dr["StartTime"] != DBNull.Value)
                    {
                        start = (DateTime)dr["StartTime"];
                    }
                    if (dr["UpdateTime"] != DBNull.Value)
                    {
                        updateTime = (DateTime)dr["UpdateTime"];
                    }
                    if(dr["EndTime"] != DBNull.Value)
                    {
                        // The end time gets the same local-to-UTC "u" conversion as the start and
                        // update times.
                        end = ((DateTime)dr["EndTime"]).ToUniversalTime().ToString("u");
                    }

                    sb.Append("<EquipmentType>" + SecurityElement.Escape(dr["EquipmentType"].ToString()) + "</EquipmentType>");
                    sb.Append("<EquipmentID>" + SecurityElement.Escape(dr["EquipmentID"].ToString()) + "</EquipmentID>");
                    sb.Append("<Code>" + SecurityElement.Escape(dr["AlarmCode"].ToString()) + "</Code>");
                    sb.Append("<Description>" + SecurityElement.Escape(dr["AlarmDescription"].ToString()) + "</Description>");
                    sb.Append("<StartTime>" + start.ToUniversalTime().ToString("u") + "</StartTime>");
                    sb.Append("<UpdateTime>" + updateTime.ToUniversalTime().ToString("u") + "</UpdateTime>");
                    // An alarm with no end time gets an empty EndTime element, the same shape
                    // GetActiveAlarms always writes.
                    if (String.IsNullOrEmpty(end))
                    {
                        sb.Append("<EndTime />");
                    }
                    else
                    {
                        sb.Append("<EndTime>"+end+"</EndTime>");
                    }

                    sb.Append("</Alarm>");

                }
                sb.Append("</AlarmList>");
                s = sb.ToString();
            }
        }
        catch (Exception ex)
        {
            s = "<AlarmList><Exception>" + SecurityElement.Escape(ex.Message) + "</Exception></AlarmList>";
        }

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(s);

        return doc;
    }

    /// <summary>
    /// Writes one Equipment element per row with its ID, type, code, description and WGS84
    /// coordinates inside EquipmentList.
    /// </summary>
    [WebMethod(Description = "Get equipments list.\u200B\u200B Available values of equipmentType parameter are the following:</br>\r\n\t0 = All</br>\r\n\t1 = Traffic Light Controller</br>\r\n\t2 = CCTV</br>\r\n\t3 = Park sign</br>\r\n\t4 = VMS</br>\r\n\t5 = Environment sensor</br>\r\n\t6 = Parking house</br>")]
    public XmlDocument GetAllEquipment(int equipmentType)
    {
        string s = "<EquipmentList></EquipmentList>";
        try
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.StoredProcedure;
            // equipmentType is passed on unchanged, with no range check here; the attribute text
            // lists 0 as all types.
            db.AddParameter("@p_type", equipmentType);

            DataTable dt = db.ExecuteQuery("ExportDataGetAllEquipment");
            if (dt != null && dt.Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<EquipmentList>");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sb.Append("<Equipment>");
                    DataRow dr = dt.Rows[i];

                    sb.Append("<EquipmentID>" + SecurityElement.Escape(dr["EquipmentID"].ToString()) + "</EquipmentID>");
                    sb.Append("<EquipmentType>" + SecurityElement.Escape(dr["EquipmentType"].ToString()) + "</EquipmentType>");
                    sb.Append("<Code>" + SecurityElement.Escape(dr["Code"].ToString()) + "</Code>");
                    sb.Append("<Description>" + SecurityElement.Escape(dr["Description"].ToString()) + "</Description>");
                    // Coordinates are written as the text form of the column values and escaped
                    // like the other fields.
                    sb.Append("<Latitude>" + SecurityElement.Escape(dr["WGS84Latitude"].ToString()) + "</Latitude>");
                    sb.Append("<Longitude>" + SecurityElement.Escape(dr["WGS84Longitude"].ToString()) + "</Longitude>");

                    sb.Append("</Equipment>");
                }
                sb.Append("</EquipmentList>");
                s = sb.ToString();
            }
        }
        catch (Exception ex)
        {
            // This uses the same error shape as the alarm methods, under the EquipmentList root.
            s = "<EquipmentList><Exception>" + SecurityElement.Escape(ex.Message) + "</Exception></EquipmentList>";
        }

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(s);

        return doc;
    }

}
