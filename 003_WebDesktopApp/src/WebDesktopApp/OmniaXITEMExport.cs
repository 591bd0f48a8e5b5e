/*
 * Builds an XML export of map items for a map client. ProcessRequest starts a UTF-8 document with
 * an item_data root. Only for what=intersectioncontrollers with descriptor=static does it fill the
 * root, adding one item per controller row from the WS_Diagnostic2 status overview. Each item
 * carries x/y location attributes tagged epsg:4326, a list of field id/value pairs built mostly
 * through CreateField, and a marker with an icon and a tooltip. Every other combination, including
 * intersectionroadsideunits, returns the empty root. The document is written straight to the
 * response stream, and then the response is ended.
 */
using System;
using System.Web;
using System.Xml;
using WebDesktopApp.WS_Diagnostic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace WebDesktopApp
{
    public class OmniaXITEMExport : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            // The content type is set before any output, so the XML reply is labelled as text/xml.
            context.Response.ContentType = "text/xml ";

            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.WebName, null);
            xmlDoc.AppendChild(xmlDeclaration);
            // item_data is the single root element, and every item goes directly under it.
            XmlElement root = xmlDoc.CreateElement("", "item_data", "");
            xmlDoc.AppendChild(root);

            // Both values may be null; a null what or descriptor matches no case and leaves the
            // root empty.
            string descriptor = context.Request["descriptor"];
            string what = context.Request["what"];
            switch (what)
            {
                case "intersectioncontrollers":
                    switch (descriptor)
                    {
                        case "static":
                            {
                                WS_Diagnostic2 ws_diagnostic = new WS_Diagnostic2();
                                DateTime dt1 = DateTime.Now;
                                DataTable dt = ws_diagnostic.NGetControllersStatusOverview(-1, null, null);
                                DateTime dt2 = DateTime.Now;
                                // A null table ends only the inner switch. The outer break
                                // follows, and the empty root is still sent.
                                if (dt == null) break;

                                foreach (DataRow r in dt.Rows)
                                {
                                    // Rows without a ControllerID are skipped and add nothing to
                                    // the output.
                                    if (r["ControllerID"] != DBNull.Value)
                                    {
                                        XmlElement item = xmlDoc.CreateElement("item");
                                        XmlAttribute id = xmlDoc.CreateAttribute("id");
                                        id.Value = r["ControllerID"].ToString();
                                        item.Attributes.Append(id);
                                        XmlAttribute att_lastUpdate = xmlDoc.CreateAttribute("lastUpdate");
                                        // The timestamp is the server's time when the item is
                                        // built, not a value from the row. It is written in
                                        // round-trip ISO 8601 form, with the local offset from the
                                        // K specifier and the invariant culture.
                                        att_lastUpdate.Value = DateTime.Now.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss.fffffffK", CultureInfo.InvariantCulture);
                                        item.Attributes.Append(att_lastUpdate);
                                        XmlElement location = xmlDoc.CreateElement("location");
                                        // The unboxing cast needs the column to hold a double, so
                                        // another numeric type throws InvalidCastException. A null
                                        // coordinate becomes 0, and 0 is treated as missing from
                                        // here on.
                                        double longitude = (r["Longitude"] != DBNull.Value) ? (double)r["Longitude"] : 0;
                                        double latitude = (r["Latitude"] != DBNull.Value) ? (double)r["Latitude"] : 0;
                                        // Conversion from the configured map coordinate system
                                        // runs only when both values are non-zero, so a point with
                                        // one zero coordinate keeps its raw values.
                                        if (longitude != 0 && latitude != 0)
                                        {
                                            double[] originalPoint = new double[] { longitude, latitude };
                                            double[] convertedPoint = OmniaLayer.ConvertPoint((string)Global.OmniaSettings["MAP_COORDINATES_SYSTEM"], OmniaLayer.epsg4326, originalPoint);
                                            longitude = convertedPoint[0];
                                            latitude = convertedPoint[1];
                                        }
                                        XmlAttribute x = xmlDoc.CreateAttribute("x");
                                        // A zero coordinate is written as an empty attribute
                                        // rather than "0", so the client gets no position for that
                                        // axis; srs below is fixed to epsg:4326.
                                        x.Value = (longitude != 0) ? longitude.ToString(CultureInfo.InvariantCulture) : "";
                                        location.Attributes.Append(x);
                                        XmlAttribute y = xmlDoc.CreateAttribute("y");
                                        y.Value = (latitude != 0) ? latitude.ToString(CultureInfo.InvariantCulture) : "";
                                        location.Attributes.Append(y);
                                        XmlAttribute srs = xmlDoc.CreateAttribute("srs");
                                        srs.Value = "epsg:4326";
                                        location.Attributes.Append(srs);
                                        item.AppendChild(location);

                                        // The icon field is built by hand and appended first, so
                                        // it is the first child of fields; the remaining fields
                                        // come from CreateField in the order shown.
                                        XmlElement fields = xmlDoc.CreateElement("fields");
                                        XmlElement field = xmlDoc.CreateElement("field");
                                        XmlAttribute field_id = xmlDoc.CreateAttribute("id");
                                        field_id.Value = "icon";
                                        field.Attributes.Append(field_id);
                                        XmlAttribute field_value = xmlDoc.CreateAttribute("value");
                                        // Both ids are parsed from text, so a DBNull, which
                                        // becomes an empty string, or a non-integer value throws
                                        // FormatException and aborts the whole request.
                                        int controller_operation_mode = int.Parse(r["ControllerOperationModeID"].ToString());
                                        int controller_status = int.Parse(r["ControllerStatusID"].ToString());

                                        // For example, operation mode 2 and status 1 give
                                        // MapViewGetIconFor.ashx?objecttype=intersection&controlleroperationmode=2&controllerstatus=1&roadsideunitstatus=1;
                                        // the roadside unit status part is fixed at 1. The same
                                        // URL is reused below as the marker icon name.
                                        string icon_url = "MapViewGetIconFor.ashx?objecttype=intersection" +
                                          "&controlleroperationmode=" + controller_operation_mode.ToString() +
                                          "&controllerstatus=" + controller_status.ToString() +
                                          "&roadsideunitstatus=1";

                                        field_value.Value = icon_url;
                                        field.Attributes.Append(field_value);
                                        fields.AppendChild(field);
                                        // fields is attached to item before the remaining field
                                        // elements are added. The children appended afterwards
                                        // still end up inside it, because the element is shared by
                                        // reference.
                                        item.AppendChild(fields);
                                        // Each CreateField call uses ToString on the column, so
                                        // DBNull values give empty value attributes rather than
                                        // errors.
                                        XmlElement fieldcontrollerid = CreateField(xmlDoc, "controllerid", r["ControllerID"].ToString());
                                        fields.AppendChild(fieldcontrollerid);
                                        XmlElement fieldcontrollerexternalcode = CreateField(xmlDoc, "controllerexternalcode", r["ControllerExternalCode"].ToString());
                                        fields.AppendChild(fieldcontrollerexternalcode);
                                        XmlElement fieldcontrollerstatus = CreateField(xmlDoc, "controllerstatus", r["ControllerStatus"].ToString());
                                        fields.AppendChild(fieldcontrollerstatus);
                                        XmlElement fieldcontrolleroperationmode = CreateField(xmlDoc, "controlleroperationmode", r["ControllerOperationMode"].ToString());
                                        fields.AppendChild(fieldcontrolleroperationmode);
                                        XmlElement fieldcontrollerplan = CreateField(xmlDoc, "controllerplan", r["ControllerPlan"].ToString());
                                        fields.AppendChild(fieldcontrollerplan);
                                        XmlElement fieldcontrollertype = CreateField(xmlDoc, "controllertype", r["ControllerType"].ToString());
                                        fields.AppendChild(fieldcontrollertype);
                                        XmlElement fieldroadsideunitid = CreateField(xmlDoc, "roadsideunitid", r["RoadsideUnitID"].ToString());
                                        fields.AppendChild(fieldroadsideunitid);
                                        XmlElement fieldroadsideunitexternalcode = CreateField(xmlDoc, "roadsideunitexternalcode", r["RoadsideUnitExternalCode"].ToString());
                                        fields.AppendChild(fieldroadsideunitexternalcode);
                                        XmlElement fieldroadsideunitstatus = CreateField(xmlDoc, "roadsideunitstatus", r["RoadsideUnitStatus"].ToString());
                                        fields.AppendChild(fieldroadsideunitstatus);
                                        XmlElement fieldroadsideunitplan = CreateField(xmlDoc, "roadsideunitplan", r["RoadsideUnitPlan"].ToString());
                                        fields.AppendChild(fieldroadsideunitplan);
                                        XmlElement fieldroadsideunittype = CreateField(xmlDoc, "roadsideunittype", r["RoadsideUnitType"].ToString());
                                        fields.AppendChild(fieldroadsideunittype);

                                        // The marker tells the client how to draw the item: a 32
                                        // by 32 PNG icon taken from icon_url, plus a tooltip.
                                        XmlElement marker = xmlDoc.CreateElement("marker");
                                        XmlElement marker_icon = xmlDoc.CreateElement("icon");
                                        XmlAttribute att_marker_icon_name = xmlDoc.CreateAttribute("name");
                                        att_marker_icon_name.Value = icon_url;
                                        marker_icon.Attributes.Append(att_marker_icon_name);
                                        XmlAttribute att_marker_icon_width = xmlDoc.CreateAttribute("width");
                                        att_marker_icon_width.Value = 32.ToString();
                                        marker_icon.Attributes.Append(att_marker_icon_width);
                                        XmlAttribute att_marker_icon_height = xmlDoc.CreateAttribute("height");
                                        att_marker_icon_height.Value = 32.ToString();
                                        marker_icon.Attributes.Append(att_marker_icon_height);
                                        XmlAttribute att_marker_icon_format = xmlDoc.CreateAttribute("format");
                                        att_marker_icon_format.Value = "png";
                                        marker_icon.Attributes.Append(att_marker_icon_format);
                                        marker.AppendChild(marker_icon);
                                        XmlElement marker_tooltip = xmlDoc.CreateElement("tooltip");
                                        XmlElement marker_tooltip_title = xmlDoc.CreateElement("title");
                                        XmlAttribute att_marker_tooltip_title_default = xmlDoc.CreateAttribute("default");
                                        // The title and the description get the same text, with
                                        // the code and type trimmed but the description left as
                                        // is. For example, code " C7 ", type "T1" and description
                                        // "North gate" give "C7 (T1) North gate".
                                        att_marker_tooltip_title_default.Value = r["ControllerExternalCode"].ToString().Trim() + " (" + r["ControllerType"].ToString().Trim() + ") " + r["ControllerDescription"].ToString();
                                        marker_tooltip_title.Attributes.Append(att_marker_tooltip_title_default);
                                        marker_tooltip.AppendChild(marker_tooltip_title);
                                        XmlElement marker_tooltip_description = xmlDoc.CreateElement("description");
                                        XmlAttribute att_marker_tooltip_description_default = xmlDoc.CreateAttribute("default");
                                        att_marker_tooltip_description_default.Value = r["ControllerExternalCode"].ToString().Trim() + " (" + r["ControllerType"].ToString().Trim() + ") " + r["ControllerDescription"].ToString();
                                        marker_tooltip_description.Attributes.Append(att_marker_tooltip_description_default);
                                        marker_tooltip.AppendChild(marker_tooltip_description);
                                        marker.AppendChild(marker_tooltip);
                                        item.AppendChild(marker);
                                        root.AppendChild(item);
                                    }
                                }
                                break;
                            }
                    }

                    break;
                case "intersectionroadsideunits":

                    // Every descriptor here, and any other value, adds nothing, so this branch
                    // returns the empty item_data root.
                    switch (descriptor)
                    {
                        case "static":
                            break;
                        case "dynamic":
                            break;
                        case "meta":
                            break;
                    }
                    break;
            }

            // Saving writes the declaration and the whole tree to the output in one pass;
            // Response.End then stops further processing of the request.
            xmlDoc.Save(context.Response.OutputStream);
            context.Response.Flush();
            context.Response.End();
        }

        /// <summary>
        /// Builds a detached field element whose id and value attributes belong to the given
        /// document, so the caller must append it. XmlDocument escapes attribute values when it
        /// saves, so row text with quotes or ampersands stays valid XML.
        /// </summary>
        XmlElement CreateField(XmlDocument owner, string id, string value)
        {
            XmlElement field = owner.CreateElement("field");
            XmlAttribute field_id = owner.CreateAttribute("id");
            field_id.Value = id;
            field.Attributes.Append(field_id);
            XmlAttribute value_id = owner.CreateAttribute("value");
            value_id.Value = value;
            field.Attributes.Append(value_id);
            return field;
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

    }
}
