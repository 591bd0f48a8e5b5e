/*
 * Serves the web desktop's notification side bar as one HTTP handler. ProcessRequest reads the
 * "request" parameter and dispatches to methods that call the WS_Notification, WS_Gartatro and
 * WS_Status web services, which return DataTables. Hand-written row parsers or the
 * reflection-based DataTableToList turn those tables into the nested DTO classes for
 * notifications, situation notifications, events and alarms. Coordinates go through the converter
 * from Global.GetCoordinateConverter, and results are serialized with Json.NET and written by
 * SendResponse. Most actions need a "currentUser" in session and write nothing without one;
 * acknowledge, assign and delete actions change state through the services.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using WebDesktopApp.WS_Notification;
using ProjNet.CoordinateSystems.Transformations;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Web.SessionState;
using System.Data.Sql;
using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    ///<summary>Summary description for NotificationSideBarHandler</summary>
    public class NotificationSideBarHandler : OmniaBaseHandler
    {
        private static string _strLog = "||NotificationSideBarHandler||";

        #region Classes

        #region Notification

        /// <summary>
        /// DTO filled by DataTableToList, which matches each public property to the column of the
        /// same name in the table from WS_Notification.GetNotifications; GetNotifications then
        /// replaces GeoInfo and Actions, which have no matching columns.
        /// </summary>
        public class Notification
        {
            public int NotificationID { get; set; }

            public int NotificationTypeID { get; set; }
            public string NotificationType { get; set; }

            public string Subject { get; set; }

            public string Text { get; set; }

            /// <summary>
            /// Nullable ints are set by DataTableToList's fallback path, because Convert.ChangeType
            /// does not convert to Nullable types; a DBNull cell fails both paths and leaves the
            /// property null.
            /// </summary>
            public int? UserID { get; set; }

            public int? GroupID { get; set; }

            public string NotificationStatusDescription { get; set; }

            public DateTime NotificationDatetime { get; set; }

            public DateTime CreationDatetime { get; set; }

            public int? AcknowledgeUserId { get; set; }

            public DateTime? AcknowledgeDatetime { get; set; }

            public string Priority { get; set; }

            public string Base64Icon { get; set; }

            public string ObjectTable { get; set; }

            public int? ObjectTypeID { get; set; }

            public int? ObjectReferenceID { get; set; }

            public string ObjectExternalCode { get; set; }

            public string ObjectDescription { get; set; }

            /// <summary>
            /// Kept as text; GetNotifications parses it with the current culture for GeoInfo.Y and
            /// passes the raw text to the string overload of TransformCoordinates.
            /// </summary>
            public string WGS84Latitude { get; set; }

            public string WGS84Longitude { get; set; }

            /// <summary>
            /// Starts as an empty instance so the JSON has a GeoInfo object even when nothing
            /// replaces it; GetNotifications overwrites it for every notification it returns.
            /// </summary>
            public GeoInfo GeoInfo { get; set; } = new GeoInfo();

            /// <summary>
            /// GetNotifications assigns the same cached list instance to every notification of one
            /// NotificationTypeID, so a change to one notification's Actions shows on all
            /// notifications of that type in the response.
            /// </summary>
            public List<NotificationAction> Actions { get; set; } = new List<NotificationAction>();
        }

        /// <summary>
        /// One row of WS_Notification.GetActions for a notification type, mapped by DataTableToList
        /// through matching column names.
        /// </summary>
        public class NotificationAction
        {
            public int NotificationActionID { get; set; }

            public string Base64Icon { get; set; }


            public string Description { get; set; }


            public string Command { get; set; }
        }

        /// <summary>
        /// X and Y hold the untransformed longitude and latitude; XTransformed and YTransformed
        /// hold the output of TransformCoordinates, which returns its inputs, or partly parsed
        /// values, when conversion fails.
        /// </summary>
        public class GeoInfo
        {
            public double X { get; set; }
            public double Y { get; set; }
            public double XTransformed { get; set; }
            public double YTransformed { get; set; }
        }
        #endregion

        #region Situations Notifications

        /// <summary>
        /// Built by ParseDataRowToSituationNotificationType from the Id and Description columns;
        /// rows with a missing or non-integer Id are dropped.
        /// </summary>
        public class SituationNotificationType
        {
            public int Id { get; set; }

            public string Description { get; set; }
        }

        /// <summary>
        /// Built by ParseDataRowToSituationNotification; a row without integer Id and
        /// NotificationInstanceID, or one where any parse throws, yields no instance.
        /// </summary>
        public class SituationNotification
        {
            public int NotificationID { get; set; }

            public int NotificationInstanceID { get; set; }

            public string NotificationType { get; set; }

            /// <summary>
            /// Holds the NotificationBar resource text for NotificationType, or the raw
            /// NotificationType when the lookup fails.
            /// </summary>
            public string NotificationTypeTrad { get; set; }

            public string NotificationSubType { get; set; }

            public string NotificationSubTypeTrad { get; set; }

            public string Subject { get; set; }

            public string Text { get; set; }

            /// <summary>
            /// Parsed with DateTime.Parse from the cell's current-culture text, so it keeps the
            /// cell's time without any UTC conversion.
            /// </summary>
            public DateTime SituationTime { get; set; }

            public DateTime? AckTime { get; set; }

            public string Base64Icon { get; set; }

            public int BalloonDuration { get; set; }

            /// <summary>
            /// ParseDataRowToSituationNotification does not assign this property, so it serializes
            /// as 0 for the instances it builds.
            /// </summary>
            public int CenterOnMapAction { get; set; }

            public int OmniaAreaId { get; set; }

            public int? ObjectReferenceID { get; set; }

            public string ObjectExternalCode { get; set; }

            public string ObjectDescription { get; set; }

            public string WGS84Latitude { get; set; }

            public string WGS84Longitude { get; set; }

            public GeoInfo GeoInfo { get; set; } = new GeoInfo();

            /// <summary>
            /// GetSituationNotifications fills this with the default action, if any, and then up to
            /// three further actions with distinct ActionName values.
            /// </summary>
            public List<SituationAction> Actions { get; set; } = new List<SituationAction>();
        }

        /// <summary>
        /// One row of WS_Notification.GetNotificationActions, linked to a situation notification
        /// through NotificationId; ParseDataRowToSituationAction drops rows with no integer
        /// NotificationId or a blank ActionUrl.
        /// </summary>
        public class SituationAction
        {
            public int NotificationId { get; set; }

            public string IconUrl { get; set; }

            public string ActionName { get; set; }

            public string ActionDescription { get; set; }

            public string ActionUrl { get; set; }

            /// <summary>
            /// GetSituationNotifications treats the value 1 as the default action placed first; any
            /// other value, including the 0 left when the column is absent, marks an ordinary
            /// action.
            /// </summary>
            public int IsDefault { get; set; }

        }

        #endregion

        #region Events

        /// <summary>
        /// GetEventsRequest serializes only the Events list, so the client receives a bare JSON
        /// array, not this wrapper.
        /// </summary>
        public class EventCollection
        {
            public List<Event_UI> Events { get; set; } = new List<Event_UI>();
        }

        /// <summary>
        /// Id comes from eventCode and Description from eventTitle in DataTableToEventCollection.
        /// </summary>
        public class Event_UI : ItemBase
        {
            public int InstanceId { get; set; }
            /// <summary>
            /// DataTableToEventCollection sets a Category for every row; Icon stays null when no
            /// matching image file exists.
            /// </summary>
            public Category Category { get; set; }
            public StartTime StartTime { get; set; }
            public Classification Classification { get; set; }
            public Location Location { get; set; }
            /// <summary>
            /// Holds at most one entry, the notes cell, when the column is not DBNull; otherwise it
            /// stays empty.
            /// </summary>
            public List<string> Notes { get; set; } = new List<string>();
            public List<string> Details { get; set; } = new List<string>();
        }

        public class Category
        {
            public string Icon { get; set; }
            public string IconName { get; set; }
        }

        public class Classification : ElementBase
        {
        }

        public class StartTime : TimeBase
        {
        }

        /// <summary>
        /// DataTableToEventCollection fills coordinates with four floats: raw x, raw y, transformed
        /// x, transformed y, in that order.
        /// </summary>
        public class Geometry
        {
            public string type { get; set; } // "Point";
            public List<float> coordinates { get; set; } = new List<float>();
        }
        /// <summary>
        /// Left null on the event when either the x or the y cell is DBNull.
        /// </summary>
        public class Location
        {
            public string type { get; set; }
            public Geometry geometry { get; set; }
        }

        public abstract class ItemBase
        {
            public string Id { get; set; }
            public string Description { get; set; }
        }

        public abstract class ElementBase : ItemBase
        {
            public string Color { get; set; }
            public string Icon { get; set; }
            public string User { get; set; }
        }

        /// <summary>
        /// Value is the parsed time and Format the UTC text it was parsed from, as set in
        /// DataTableToEventCollection.
        /// </summary>
        public abstract class TimeBase
        {
            public DateTime? Value { get; set; }
            public string Format { get; set; }
        }
        #endregion

        #region Alarms
        /// <summary>
        /// GetAlarmsRequest serializes only the Alarms list, so the response is a bare JSON array.
        /// </summary>
        public class AlarmCollection
        {
            public List<Alarm_UI> Alarms { get; set; } = new List<Alarm_UI>();
        }

        /// <summary>
        /// Filled by DataTableToAlarmCollection, which does not assign TypeStore.
        /// </summary>
        public class Alarm_UI
        {
            public string GUID { get; set; }
            public string Severity { get; set; }//Highlighted, AudioNotHighlighted, HighlightedAudioNotHighlighted
            public string Code { get; set; }
            public string Description { get; set; }
            public string Type { get; set; }
            public DateTime StartTime { get; set; }
            public string TypeStore { get; set; }
            public string DeviceCode { get; set; }
            public string DeviceDescription { get; set; }
            /// <summary>
            /// Holds latitude, longitude, transformed x, transformed y; this starts with latitude,
            /// whereas Geometry.coordinates for events starts with x.
            /// </summary>
            public List<double> Coordinates { get; set; } = new List<double>();
        }

        #endregion

        #region Json date implementation
        /// <summary>
        /// Static helpers that turn DateTime and TimeSpan values into UTC text and parse such text
        /// back.
        /// </summary>
        public static class DateTimeConverter
        {
            public static bool ValidateTime(string time, out DateTime dtime)
            {
                // Uses the current culture; on failure dtime is set to default(DateTime) and false
                // is returned.
                return DateTime.TryParse(time, out dtime);
            }
            /// <summary>
            /// Converts a datetime into an UTC conform datetime string encoded as UTF-8.
            /// </summary>
            public static string ConvertDateTimeToUTCString(DateTime? time)
            {
                // Both tests check the same thing on a Nullable; either one alone returns null for
                // a missing value.
                if (time == null || !time.HasValue)
                {
                    return null;
                }

                // ToUniversalTime treats an Unspecified Kind as local time, so values read from a
                // database are shifted by the server's offset.
                DateTime utcValue = time.Value.ToUniversalTime();

                // yyyy-MM-ddTHH:mm:ss.fffZ
                // read from end to start
                // YYYY-MM-DD is the year, e.g. 2010-03-04
                // HH-mm-ss is hour, minute, seconds in 24-hour format, e.g. 02:23:56
                // fff is the milliseconds
                // Z is the recommendation to UTC.

                char[] buf = new char[24];
                // Fills the 24 characters by fixed offsets; for 2010-03-04 02:23:56.007 UTC the
                // buffer reads "2010-03-04T02:23:56.007Z", and the helpers pad with leading zeros,
                // so a millisecond value of 7 becomes "007".
                Write4Chars(buf, 0, utcValue.Year);
                buf[4] = '-';
                Write2Chars(buf, 5, utcValue.Month);
                buf[7] = '-';
                Write2Chars(buf, 8, utcValue.Day);
                buf[10] = 'T';
                Write2Chars(buf, 11, utcValue.Hour);
                buf[13] = ':';
                Write2Chars(buf, 14, utcValue.Minute);
                buf[16] = ':';
                Write2Chars(buf, 17, utcValue.Second);
                buf[19] = '.';
                Write3Chars(buf, 20, utcValue.Millisecond);
                buf[23] = 'Z';

                return new string(buf);
            }

            /// <summary>
            /// Converts a timespan into an UTC string in HH:mm:ss format.
            /// </summary>
            public static string ConvertTimeSpanToUTCString(TimeSpan? time, DateTimeKind timeKind = DateTimeKind.Local)
            {
                if (time == null || !time.HasValue)
                {
                    return null;
                }
                // Attaches the time of day to today's date so ToUniversalTime applies today's
                // offset; the TimeSpan's days and milliseconds are dropped, so 1.14:30:00.500 is
                // read as 14:30:00.
                DateTime temp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, time.Value.Hours, time.Value.Minutes, time.Value.Seconds, timeKind);

                // With a local zone of UTC+2, 14:30:00 becomes 12:30:00; with timeKind Utc the
                // value is unchanged.
                temp = temp.ToUniversalTime();

                TimeSpan timeGMT = new TimeSpan(temp.Hour, temp.Minute, temp.Second);
                // The "c" format gives hh:mm:ss for these values, so the example yields
                // "12:30:00Z".
                return timeGMT.ToString("c") + "Z";
            }

            /// <summary>
            /// Parses with the invariant culture and no style flags; a string ending in Z, such as
            /// the output of GetUtcDateTimeString, comes back converted to local time with Kind
            /// Local. Empty or unparsable text gives null.
            /// </summary>
            public static DateTime? ConvertTimeStringToNullableDatetime(string dateTimeUTC)
            {
                if (!string.IsNullOrEmpty(dateTimeUTC))
                {
                    try
                    {
                        return DateTime.Parse(dateTimeUTC, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
                    }
                    catch { }
                }
                return null;
            }

            /// <summary>
            /// Parses the same way as ConvertTimeStringToNullableDatetime, but returns DateTime.Now
            /// instead of null for empty or unparsable text.
            /// </summary>
            public static DateTime ConvertUTCTimeStringToDatetimeLocal(string time)
            {
                if (!string.IsNullOrEmpty(time))
                {
                    try
                    {
                        return DateTime.Parse(time, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
                    }
                    catch { }
                }

                return DateTime.Now;
            }

            /// <summary>
            /// Writes two decimal digits, with a leading zero for single-digit values: 7 gives
            /// "07". Only 0 to 99 give digits.
            /// </summary>
            public static void Write2Chars(char[] buffer, int offset, int value)
            {
                buffer[offset++] = (char)('0' + value / 10);
                buffer[offset++] = (char)('0' + (value % 10));
            }

            /// <summary>
            /// Writes three digits for values 0 to 999: 56 gives "056".
            /// </summary>
            public static void Write3Chars(char[] buffer, int offset, int value)
            {
                buffer[offset++] = (char)('0' + (value / 100));
                buffer[offset++] = (char)('0' + ((value / 10) % 10));
                buffer[offset++] = (char)('0' + (value % 10));
            }

            /// <summary>
            /// Writes four digits for values 0 to 9999: 2010 gives "2010" and 987 gives "0987".
            /// </summary>
            public static void Write4Chars(char[] buffer, int offset, int value)
            {
                buffer[offset++] = (char)('0' + (value / 1000));
                buffer[offset++] = (char)('0' + ((value / 100) % 10));
                buffer[offset++] = (char)('0' + ((value / 10) % 10));
                buffer[offset++] = (char)('0' + (value % 10));
            }

            /// <summary>
            /// Returns the object as UTC text in the "s" pattern plus Z, which has no fractional
            /// seconds, for example "2010-03-04T02:23:56Z". A null, or anything that cannot be
            /// unboxed to DateTime, yields the current UTC time.
            /// </summary>
            public static string GetUtcDateTimeString(object dateTimeObj)
            {
                string utcNow;
                // Current UTC time is computed first so both fallback paths can return it.
                DateTime dt = DateTime.UtcNow;
                utcNow = dt.ToString("s") + "Z"; // ToString("s") is the sortable universal time pattern as yyyy-mm-ddTHH:mm:ss format

                if (dateTimeObj == null)
                {
                    return utcNow;
                }

                try
                {
                    // An unboxing cast, so a string or DateTimeOffset throws and the catch falls
                    // back to the current time.
                    dt = (DateTime)dateTimeObj;
                    dt = dt.ToUniversalTime();
                    return dt.ToString("s") + "Z";
                }
                catch { }

                return utcNow;
            }
        }
        #endregion

        public static class ImgDrawer
        {
            /// <summary>
            /// get the graphic correct format to use in the html (data:image/jpeg;base64,...)
            /// </summary>
            public static string GetBase64(object obj)
            {
                // Returns an empty string for null, for anything that is not a byte array, for an
                // empty array and if encoding throws; otherwise it returns a data URI that always
                // declares image/jpeg, whatever format the bytes hold.
                if (obj == null)
                    return string.Empty;
                if (!(obj is Byte[]))
                    return string.Empty;

                Byte[] myBytes = (Byte[])obj;
                if (myBytes.Length == 0)
                    return string.Empty;

                string strBase64 = string.Empty;
                try
                {
                    strBase64 = Convert.ToBase64String(myBytes);
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return "data:image/jpeg;base64," + strBase64;
            }

            /// <summary>
            /// Draw a circle the appropriate color
            /// </summary>
            public static byte[] GetIconCircleDrawn(string color)
            {
                // Draws a 16x16 filled circle in an HTML color such as "#FF0000" or "Red" and
                // returns it as PNG bytes; any exception, including an unparsable color, gives an
                // empty array.
                try
                {
                    var newICon = new System.Drawing.Bitmap(16, 16);

                    System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(newICon);

                    var rect = new System.Drawing.Rectangle(0, 0, 16, 16);
                    System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml(color));
                    graphics.FillEllipse(b, rect);

                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    newICon.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                    byte[] bitmapBytes = ms.ToArray();
                    ms.Close();

                    // The Graphics object is disposed only after the bitmap has been saved to the
                    // stream.
                    graphics.Dispose();

                    return bitmapBytes;
                }
                catch { }
                return (new byte[0]);
            }
        }

        #endregion

       /// <summary>
        /// Entry point for the handler
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            // The base handler runs before any dispatch, so whatever it sets up on the context is
            // in place for every request type.
            base.ProcessRequest(context);
            // The HttpRequest indexer searches query string, form, cookies and server variables; a
            // missing parameter gives null and falls to the default case, which writes nothing.
            switch (context.Request["request"]?.ToString())
            {
                case "events":
                    {
                        string eventResponse = GetEventsRequest(context);
                        SendResponse(context, eventResponse);
                        break;
                    }
                // Users with the EVENT_ASSIGNMENT right get GetOmniaUsers(null); others get the
                // list for their own user ID, and without a session user the case stops with no
                // response. The reply is a JSON array of {id, name} objects.
                case "assignUsers":
                    {
                        JArray arr = new JArray();
                        DataTable dataTable = new DataTable();
                        OmniaUserRights uRights = OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session);
                        WS_Gartatro.WS_Gartatro omniaWS = new WS_Gartatro.WS_Gartatro();
                        if (uRights.UserCanAccess("EVENT_ASSIGNMENT"))
                        {
                            dataTable = omniaWS.GetOmniaUsers(null);
                        }
                        else
                        {
                            var currentUser = (WS_Access.User)context.Session["currentUser"];
                            if (currentUser == null) break;
                            dataTable = omniaWS.GetOmniaUsers(currentUser._iUserID);
                        }

                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            foreach (DataRow currentRow in dataTable.Rows)
                            {
                                JObject jO = new JObject();
                                var firstName = currentRow["FirstName"] != DBNull.Value ? currentRow["FirstName"].ToString() : string.Empty;
                                var lastName = currentRow["LastName"] != DBNull.Value ? currentRow["LastName"].ToString() : string.Empty;
                                // Joins with a space only when both parts are non-empty: "Ann" and
                                // "Lee" give "Ann Lee", only "Ann" gives "Ann", and two DBNull
                                // cells give "".
                                var fullName = (firstName) + (firstName != string.Empty && lastName != string.Empty ? " " : string.Empty) + (lastName);
                                jO.Add("id", currentRow["userid"].ToString());
                                jO.Add("name", fullName);
                                arr.Add(jO);
                            }
                        }
                        var assignUsersResponse = JsonConvert.SerializeObject(arr);
                        SendResponse(context, assignUsersResponse);
                    }
                    break;
                // Without EVENT_ASSIGNMENT the target user must be the caller or appear in the
                // caller's GetOmniaUsers list; with the right no check is made. This case writes
                // no response body.
                case "assignEvent":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        OmniaUserRights uRights = OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session);
                        if (!uRights.UserCanAccess("EVENT_ASSIGNMENT"))
                        {
                            int assignee = currentUser._iUserID;
                            // A blank userAssignId keeps the caller as assignee; a non-numeric one
                            // makes TryParse set assignee to 0, which must then appear in the
                            // allowed list.
                            if (!string.IsNullOrWhiteSpace(context.Request["userAssignId"])) int.TryParse(context.Request["userAssignId"], out assignee);
                            DataTable allowed = new WS_Gartatro.WS_Gartatro().GetOmniaUsers(currentUser._iUserID);
                            if (assignee != currentUser._iUserID && (allowed == null || !allowed.AsEnumerable().Any(r => r["userid"].ToString() == assignee.ToString()))) break;
                        }
                        UpdateAssigneeEvent(context, currentUser._iUserID);
                    }
                    break;
                // Each alarm case passes its own request name to GetAlarmsRequest, which maps it
                // to the type string the service expects.
                case "CamerasAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "CamerasAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                case "DetectionUnitsAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "DetectionUnitsAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                case "EnvironmentSensorsAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "EnvironmentSensorsAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                case "LPRUnitsAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "LPRUnitsAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                case "ParkingHousesAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "ParkingHousesAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                case "TrafficlightControllersAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "TrafficlightControllersAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                case "VariableMessageSignsAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "VariableMessageSignsAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                case "VBIDUnitsAlarm":
                    {
                        string alarmResponse = GetAlarmsRequest(context, "VBIDUnitsAlarm");
                        SendResponse(context, alarmResponse);
                    }
                    break;
                // Both alarmGuid and objType must be non-blank; AcknowledgeAlarm's outcome is not
                // reported and no response is written.
                case "acknowledgeAlarm":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        var alarmGuid = context.Request["alarmGuid"];
                        var objType = context.Request["objType"];
                        if (string.IsNullOrWhiteSpace(alarmGuid) || string.IsNullOrWhiteSpace(objType)) break;
                        AcknowledgeAlarm(currentUser._iUserID, alarmGuid, objType);
                    }
                    break;
                case "notifications":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        var results = JsonConvert.SerializeObject(GetNotifications(currentUser._iUserID));
                        SendResponse(context, results);
                    }
                    break;
                // A notificationID that does not parse as an integer is ignored; nothing is
                // written back in either case.
                case "ack":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        string notificationID_param = context.Request["notificationID"]?.ToString();
                        int notificationID = -1;
                        if (int.TryParse(notificationID_param, out notificationID))
                        {
                            AckNotification(notificationID, currentUser._iUserID);
                        }
                    }
                    break;
                // This case reads no session user, unlike the other notification cases.
                case "situationnotificationTypes":
                    {
                        string response = JsonConvert.SerializeObject(GetSituationNotificationTypes());
                        SendResponse(context, response);
                    }
                    break;
                case "situationnotifications":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        string response = JsonConvert.SerializeObject(GetSituationNotifications(currentUser._iUserID));
                        SendResponse(context, response);
                    }
                    break;
                // Responds with JSON true or false; an unparsable NotificationInstanceID also
                // gives false without calling the service.
                case "deletesituationnotification":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        bool result = false;
                        string NotificationInstanceID_param = context.Request["NotificationInstanceID"]?.ToString();
                        int NotificationInstanceID = -1;
                        if (int.TryParse(NotificationInstanceID_param, out NotificationInstanceID))
                        {
                            result = DeleteSituationNotification(currentUser._iUserID, NotificationInstanceID);
                        }
                        string response = JsonConvert.SerializeObject(result);
                        SendResponse(context, response);
                    }
                    break;
                case "acksituationnotification":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        bool result = false;
                        string NotificationInstanceID_param = context.Request["NotificationInstanceID"]?.ToString();
                        int NotificationInstanceID = -1;
                        if (int.TryParse(NotificationInstanceID_param, out NotificationInstanceID))
                        {
                            result = AckSituationNotification(currentUser._iUserID, NotificationInstanceID);
                        }
                        string response = JsonConvert.SerializeObject(result);
                        SendResponse(context, response);
                    }
                    break;
                case "ackalarmnotification":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        bool result = false;
                        string AlarmInstanceID_param = context.Request["AlarmInstanceID"]?.ToString();
                        // AssetType is passed on as read, so it may be null when the parameter is
                        // absent.
                        string AssetType_param = context.Request["AssetType"]?.ToString();
                        int AlarmInstanceID = -1;
                        if (int.TryParse(AlarmInstanceID_param, out AlarmInstanceID))
                        {
                            result = AckAlarmNotification(currentUser._iUserID, AlarmInstanceID, AssetType_param);
                        }
                        string response = JsonConvert.SerializeObject(result);
                        SendResponse(context, response);
                    }
                    break;
                // Returns the NotificationBar resource text for the key, or the key itself when
                // the lookup throws or yields null; the text is written as is, not JSON-encoded.
                case "translate":
                    {
                        var currentUser = (WS_Access.User)context.Session["currentUser"];
                        if (currentUser == null) break;
                        string param_toTranslate = context.Request["toTranslate"]?.ToString();
                        string toReturn = param_toTranslate;
                        if (string.IsNullOrWhiteSpace(param_toTranslate))
                        {
                            SendResponse(context, toReturn); break;
                        }

                        try
                        {
                            toReturn = HttpContext.GetGlobalResourceObject("NotificationBar", param_toTranslate).ToString();
                        }
                        catch
                        {

                        }

                        SendResponse(context, toReturn);
                    }
                    break;

                // Unknown or missing request names end with no body written.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reports the handler as reusable; its methods keep per-request data in locals and
        /// parameters, and its only field is a static string.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        #region Methods

        /// <summary>
        /// Each service wrapper creates a new WS_Notification proxy per call and returns the
        /// service result directly.
        /// </summary>
        public bool AckSituationNotification(int userID, int notificationInstance)
        {
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();
            return omniaWS.AckSituationNotification(userID, notificationInstance);
        }

        /// <summary>
        /// The service method takes the alarm instance first and the user second, the reverse of
        /// this method's parameters.
        /// </summary>
        public bool AckAlarmNotification(int userID, int alarmInstanceId, string assetType)
        {
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();
            return omniaWS.AckNotificationAlarm(alarmInstanceId, userID, assetType);
        }

        public bool DeleteSituationNotification(int userID, int notificationInstance)
        {
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();
            return omniaWS.DeleteSituationNotification(userID, notificationInstance);
        }

        /// <summary>
        /// Loads the user's situation notifications, then loads all notification actions in one
        /// call and attaches the matching ones to each notification. A null notifications table
        /// gives an empty list; rows the parsers reject are skipped.
        /// </summary>
        public List<SituationNotification> GetSituationNotifications(int userID)
        {
            List<SituationNotification> oList = new List<SituationNotification>();
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();

            DataTable dt = omniaWS.GetSituationNotifications(userID);

            if (dt != null)
            {
                DataTable actions = omniaWS.GetNotificationActions();
                List<SituationAction> FooAction = new List<SituationAction>();

                // Actions the parser rejects, such as those with a blank ActionUrl, never reach
                // any notification.
                for (int i = 0; i < actions.Rows.Count; ++i)
                {
                    DataRow row = actions.Rows[i];
                    SituationAction oAction = ParseDataRowToSituationAction(row);
                    if (oAction != null) FooAction.Add(oAction);
                }

                
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    DataRow row = dt.Rows[i];
                    SituationNotification notification = ParseDataRowToSituationNotification(row);

                    if (notification != null)
                    {
                        List<SituationAction> actionsByNotId = FooAction.Where(x => x.NotificationId == notification.NotificationID).ToList();

                        // With several default rows for one notification, the first in table order
                        // is used.
                        SituationAction defaultAction = actionsByNotId.FirstOrDefault(x => x.NotificationId == notification.NotificationID && x.IsDefault == 1);

                        if (defaultAction != null) notification.Actions.Add(defaultAction);

                        int numActions = 0;

                        // Example: actions A (default), B, C, D, E give A, B, C, D; A is skipped
                        // as already present and the counter reaches 3 at D. Without a default,
                        // the first three distinct names are kept.
                        foreach (SituationAction notificationAction in actionsByNotId)
                        {
                            if (notification.Actions.FirstOrDefault(x => x.ActionName == notificationAction.ActionName) == null)
                            {
                                notification.Actions.Add(notificationAction);
                                numActions++;
                                // Only actions added in this loop count, so the default is not
                                // part of the limit and at most four actions are attached.
                                if (numActions == 3) break;
                            }
                        }
                        oList.Add(notification);
                    }
                }
            }
            return oList;
        }

        /// <summary>
        /// Returns an empty list when the service gives null or no rows.
        /// </summary>
        public List<SituationNotificationType> GetSituationNotificationTypes()
        {
            List<SituationNotificationType> oList = new List<SituationNotificationType>();
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();

            DataTable dt = omniaWS.GetSituationNotificationTypes();

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    DataRow row = dt.Rows[i];
                    SituationNotificationType obj = ParseDataRowToSituationNotificationType(row);
                    if (obj != null) oList.Add(obj);
                }
            }
            return oList;
        }
        
        /// <summary>
        /// For each row it creates a T and sets every public property from the column of the same
        /// name. It first tries Convert.ChangeType to the property type, then the raw value.
        /// Example: UserID (int?) with cell 5 fails ChangeType but takes the boxed 5; a DBNull cell
        /// fails both and leaves the default. A missing column makes the indexer throw, so that
        /// property keeps its initializer value.
        /// </summary>
        public List<T> DataTableToList<T>(DataTable table) where T : class, new()
        {
            List<T> list = new List<T>();
            try
            {
                // A null table throws here and the outer catch returns the empty list.
                foreach (var row in table.AsEnumerable())
                {
                    T obj = new T();

                    foreach (var prop in obj.GetType().GetProperties()) //Explore all the property of the "obj" object
                    {
                        try
                        {
                            PropertyInfo propertyInfo = obj.GetType().GetProperty(prop.Name);
                            object value = row[prop.Name];//It is needed to find the value in the row for the current column of that property
                            Type type = propertyInfo.PropertyType;
                            propertyInfo.SetValue(obj, Convert.ChangeType(value, type), null);

                        }
                        catch
                        {
                            try
                            {
                                PropertyInfo propertyInfo = obj.GetType().GetProperty(prop.Name);
                                object value = row[prop.Name];
                                Type type = propertyInfo.PropertyType;
                                propertyInfo.SetValue(obj, value, null);
                            }
                            catch
                            {
                                // A property that fails both ways is skipped; the row is still
                                // added with its other properties.
                                continue;
                            }
                        }
                    }
                    list.Add(obj);
                }

                return list;
            }
            catch
            {
                return list;
            }

        }

        /// <summary>
        /// Maps notifications with DataTableToList, then sets GeoInfo and Actions for each. Actions
        /// are fetched once per distinct NotificationTypeID and cached in the dictionary, so the
        /// service is called once per type per request. A null table yields an empty list.
        /// </summary>
        public List<Notification> GetNotifications(int userID)
        {
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();
            DataTable dt = omniaWS.GetNotifications(userID);

            if (dt != null)
            {
                Dictionary<int, List<NotificationAction>> notificationTypes = new Dictionary<int, List<NotificationAction>>();

                List<Notification> results = DataTableToList<Notification>(dt);
                results.ForEach(x =>
                {
                    double a = 0;
                    // TryParse uses the current culture and leaves 0 on failure, so GeoInfo.X or Y
                    // is 0 for missing or unparsable text.
                    double.TryParse(x.WGS84Longitude, out a);
                    double o = 0;
                    double.TryParse(x.WGS84Latitude, out o);
                    // The string overload does its own separator handling, independent of the
                    // TryParse calls above.
                    double[] res = TransformCoordinates(x.WGS84Longitude, x.WGS84Latitude);
                    x.GeoInfo = new GeoInfo { X = a, Y = o, XTransformed = res[0], YTransformed = res[1] };

                    if (!notificationTypes.ContainsKey(x.NotificationTypeID))
                    {
                        notificationTypes.Add(x.NotificationTypeID, GetNotificationActions(x.NotificationTypeID));
                    }
                    x.Actions = notificationTypes[x.NotificationTypeID];
                });


                return results;
            }
            return new List<Notification>();
        }

        

        public List<NotificationAction> GetNotificationActions(int notificationTypeID)
        {
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();
            DataTable dt = omniaWS.GetActions(notificationTypeID);
            if (dt != null)
            {
                return DataTableToList<NotificationAction>(dt);
            }
            return new List<NotificationAction>();
        }

        /// <summary>
        /// The service result is discarded.
        /// </summary>
        public void AckNotification(int notificationID, int userID)
        {
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();
            omniaWS.SetAsAcknowledged(notificationID, userID);
        }

        /// <summary>
        /// Returns the JSON array of events, or an empty string when the table is null, holds no
        /// rows or serialization throws; SendResponse then writes an empty body.
        /// </summary>
        string GetEventsRequest(HttpContext context)
        {
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();

            var eventsDt = omniaWS.GetEventNotifications(true);
            if (eventsDt == null) return string.Empty;

            EventCollection eventC = DataTableToEventCollection(context, eventsDt);

            if (eventC == null || eventC.Events == null || eventC.Events.Count == 0) return string.Empty;

            string finalResult = string.Empty;

            try
            {
                finalResult = JsonConvert.SerializeObject(eventC.Events);
            }
            catch { }

            return finalResult;
        }

        /// <summary>
        /// Only the presence of eventinstanceid is checked; eventCode must be non-blank and
        /// userAssignId present. A blank userAssignId assigns the event to userID, and a
        /// non-numeric one makes TryParse set 0.
        /// </summary>
        void UpdateAssigneeEvent(HttpContext context, int userID)
        {
            if (context.Request["eventinstanceid"] != null)
            {
                string code = context.Request["eventCode"];
                if (string.IsNullOrWhiteSpace(code)) return;
                if (context.Request["userAssignId"] != null)
                {
                    int assigneeUserId = userID;
                    if (!string.IsNullOrWhiteSpace(context.Request["userAssignId"])) int.TryParse(context.Request["userAssignId"], out assigneeUserId);
                    WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();
                    omniaWS.AssignNotificationEvent(code, assigneeUserId);
                }
            }
        }

        /// <summary>
        /// Maps the request name to the service's object type and asks for alarms since the
        /// client's notificationSessionStartDateTimeUtc, or since the current UTC time when the
        /// parameter is absent. The parameter is passed on unchecked. An unknown name leaves the
        /// type empty, and it is still sent.
        /// </summary>
        string GetAlarmsRequest(HttpContext context, string type)
        {
            if (string.IsNullOrWhiteSpace(type)) return string.Empty;
            WS_Notification.WS_Notification omniaWS = new WS_Notification.WS_Notification();

            var momentNowUtc = context.Request["notificationSessionStartDateTimeUtc"] == null ? DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ") :
                context.Request["notificationSessionStartDateTimeUtc"].ToString();
            string omniatype = string.Empty;
            switch (type)
            {
                case "CamerasAlarm":
                    omniatype = "camera";
                    break;
                case "DetectionUnitsAlarm":
                    omniatype = "DetectionUnit";
                    break;
                case "EnvironmentSensorsAlarm":
                    omniatype = "EnvironmentSensor";
                    break;
                case "LPRUnitsAlarm":
                    omniatype = "LPRUnit";
                    break;
                case "ParkingHousesAlarm":
                     omniatype = "ParkingHouse";
                    break;
                case "TrafficlightControllersAlarm":
                    omniatype = "Controller";
                    break;
                case "VariableMessageSignsAlarm":
                    omniatype = "VariableMessageSign";
                    break;
                case "VBIDUnitsAlarm":
                    omniatype = "VBIDUnit";
                    break;
                default:
                    break;
            }
            var alarmsDt = omniaWS.GetAlarmNotifications(omniatype, momentNowUtc, true, true);
            if (alarmsDt == null) return string.Empty;

            AlarmCollection alarmC = DataTableToAlarmCollection(alarmsDt);

            // No alarms, a null table or a serialization failure gives an empty string.
            if (alarmC == null || alarmC.Alarms == null || alarmC.Alarms.Count == 0) return string.Empty;

            string finalResult = string.Empty;

            try
            {
                finalResult = JsonConvert.SerializeObject(alarmC.Alarms);
            }
            catch { }
            return finalResult;
        }

        /// <summary>
        /// Resolves the alarm GUID to a numeric ID through WS_Status2 and acknowledges it through
        /// WS_Notification; -1 from the lookup ends the method without acknowledging.
        /// </summary>
        void AcknowledgeAlarm(int userID, string alarmGuid, string objType)
        {
            WS_Status.WS_Status2 statusWS = new WS_Status.WS_Status2();
            WS_Notification.WS_Notification notificationWS = new WS_Notification.WS_Notification();

            // Controller alarms use their own ID lookup and acknowledge call, which take no object
            // type.
            if (objType == "TrafficlightControllers")
            {
                int intAlarmId = statusWS.GetControllerAlarmId(alarmGuid);
                if (intAlarmId == -1) return;
                notificationWS.AcknowledgeNotificationAlarm(intAlarmId, userID);
                return;
            }
            int alarmInstanceId = statusWS.GetAlarmInstanceId(alarmGuid, objType);
            if (alarmInstanceId == -1) return;
            notificationWS.AcknowledgeObjectNotificationAlarm(alarmInstanceId, userID, objType);

        }

        /// <summary>
        /// Transforms an (x, y) pair with the shared converter and returns the two transformed
        /// values. When either value's current-culture text has no '.', both are parsed again from
        /// text with '.' swapped for ',' under the current culture. Any parse or transform
        /// exception returns the inputs unchanged.
        /// </summary>
        private double[] TransformCoordinates(double x, double y)
        {
            try
            {
                string sX = x.ToString();
                string sY = y.ToString();
                ICoordinateTransformation ct = Global.GetCoordinateConverter();
                double[] a = new double[] { x, y };

                if (!a[0].ToString().Contains('.') || !a[1].ToString().Contains('.'))
                {
                    sX = sX.Replace(".", ",");
                    sY = sY.Replace(".", ",");
                    a[0] = Convert.ToDouble(sX);
                    a[1] = Convert.ToDouble(sY);
                }

                return ct.MathTransform.Transform(a);
            }
            catch { }
            return new double[] { x, y };
        }

        /// <summary>
        /// Parses two coordinate strings and transforms them. When either contains '.', both get
        /// the current culture's decimal separator, so "12.5" becomes "12,5" under a comma culture
        /// and parses to 12.5. On failure it returns whatever was parsed so far: a null sX gives
        /// {0, 0}, a bad sY gives {x, 0}.
        /// </summary>
        private double[] TransformCoordinates(string sX, string sY)
        {
            double[] a = new double[] { 0, 0 };
            try
            {

                if (sX.Contains('.') || sY.Contains('.'))
                {
                    sX = sX.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    sY = sY.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }

                a[0] = Convert.ToDouble(sX);
                a[1] = Convert.ToDouble(sY);

                ICoordinateTransformation ct = Global.GetCoordinateConverter();
                return ct.MathTransform.Transform(a);
            }
            catch { }
            return a;
        }


        /// <summary>
        /// Falls back to "ENG" when the utility returns null or an empty string.
        /// </summary>
        private string GetLanguage(HttpContext context)
        {
            string language = Util.GetCurrentLangForGartatro(context, true);

            if (string.IsNullOrEmpty(language))
                language = "ENG";

            return language;
        }

        /// <summary>
        /// Writes the text with a JSON content type and calls CompleteRequest, which ends the
        /// pipeline after the handler; any exception while writing is swallowed.
        /// </summary>
        private void SendResponse(HttpContext context, string response)
        {
            try
            {
                context.Response.ContentType = "application/json";
                context.Response.Write(response);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns null unless NotificationId is an integer and ActionUrl is non-blank. IconUrl and
        /// IsDefault are optional columns, but a missing ActionName, ActionDescription or ActionUrl
        /// column makes the indexer throw, and the catch also returns null.
        /// </summary>
        SituationAction ParseDataRowToSituationAction(DataRow row)
        {
            try
            {

                SituationAction oAction = new SituationAction();

                int i = 0;

                if ((row["NotificationId"] == DBNull.Value) || !int.TryParse(row["NotificationId"].ToString(), out i))
                    return null;
                oAction.NotificationId = i;

                if (row["ActionName"] != DBNull.Value)
                    oAction.ActionName = row["ActionName"].ToString();

                if (row["ActionDescription"] != DBNull.Value)
                    oAction.ActionDescription = row["ActionDescription"].ToString();

                if (row["ActionUrl"] != DBNull.Value)
                    oAction.ActionUrl = row["ActionUrl"].ToString();

                if (row.Table.Columns.Contains("IconUrl") && row["IconUrl"] != DBNull.Value)
                    oAction.IconUrl = row["IconUrl"].ToString();

                // Convert.ToInt32 accepts numeric and boolean cells, so true or "1" give 1; a
                // value it cannot convert throws and drops the action.
                if (row.Table.Columns.Contains("IsDefault") && row["IsDefault"] != DBNull.Value)
                    oAction.IsDefault = Convert.ToInt32(row["IsDefault"]);

                if (string.IsNullOrWhiteSpace(oAction.ActionUrl)) return null;

                return oAction;
            }
            catch { }
            return null;
        }

       

        /// <summary>
        /// Returns null for a missing or non-integer Id or on any exception; Description stays null
        /// for DBNull.
        /// </summary>
        SituationNotificationType ParseDataRowToSituationNotificationType(DataRow row)
        {
            try
            {

                SituationNotificationType obj = new SituationNotificationType();

                int i = 0;

                if ((row["Id"] == DBNull.Value) || !int.TryParse(row["Id"].ToString(), out i))
                    return null;
                obj.Id = i;

                if (row["Description"] != DBNull.Value)
                    obj.Description = row["Description"].ToString();

                return obj;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds one situation notification from a row. Any exception, such as a missing column or
        /// an unparsable date, number or coordinate, drops the whole row by returning null.
        /// </summary>
        SituationNotification ParseDataRowToSituationNotification(DataRow row)
        {
            try
            {
                // NotificationIconsBasePath must be present in appSettings: when it is absent
                // EndsWith throws, and the catch makes every row return null.
                string icoUri = ConfigurationManager.AppSettings["NotificationIconsBasePath"];
                if (!icoUri.EndsWith("/")) icoUri += "/";

                SituationNotification oSituationNotification = new SituationNotification();

                int i = 0;

                if ((row["Id"] == DBNull.Value) || !int.TryParse(row["Id"].ToString(), out i))
                    return null;
                oSituationNotification.NotificationID = i;

                i = 0;
                if ((row["NotificationInstanceID"] == DBNull.Value) || !int.TryParse(row["NotificationInstanceID"].ToString(), out i))
                    return null;
                oSituationNotification.NotificationInstanceID = i;

                if (row["Subject"] != DBNull.Value)
                    oSituationNotification.Subject = row["Subject"].ToString();

                if (row["Text"] != DBNull.Value)
                    oSituationNotification.Text = row["Text"].ToString();

                if (row["SituationTime"] != DBNull.Value)
                    oSituationNotification.SituationTime = DateTime.Parse(row["SituationTime"].ToString());

                if (row["BalloonDuration"] != DBNull.Value)
                    oSituationNotification.BalloonDuration = int.Parse(row["BalloonDuration"].ToString());

                if (row["OmniaAreaId"] != DBNull.Value)
                    oSituationNotification.OmniaAreaId = int.Parse(row["OmniaAreaId"].ToString());

                if (row["ObjectReferenceID"] != DBNull.Value)
                    oSituationNotification.ObjectReferenceID = int.Parse(row["ObjectReferenceID"].ToString());

                if (row["AckTime"] != DBNull.Value)
                    oSituationNotification.AckTime = DateTime.Parse(row["AckTime"].ToString());

                // Keeps the raw type and also the NotificationBar translation, falling back to the
                // raw text when the lookup throws or yields null.
                if (row["NotificationType"] != DBNull.Value)
                {
                    oSituationNotification.NotificationType = row["NotificationType"].ToString();
                    string trad = row["NotificationType"].ToString();
                    try
                    {
                        trad = HttpContext.GetGlobalResourceObject("NotificationBar", trad).ToString();
                    }
                    catch { }
                        
                    oSituationNotification.NotificationTypeTrad = trad;
                }

                if (row["NotificationSubType"] != DBNull.Value)
                {
                    oSituationNotification.NotificationSubType = row["NotificationSubType"].ToString();
                    string trad = row["NotificationSubType"].ToString();
                    try
                    {
                        trad = HttpContext.GetGlobalResourceObject("NotificationBar", trad).ToString();
                    }
                    catch { }
                    
                    oSituationNotification.NotificationSubTypeTrad = trad;
                }

                if (row["WGS84Latitude"] != DBNull.Value)
                    oSituationNotification.WGS84Latitude = row["WGS84Latitude"].ToString();

                if (row["WGS84Longitude"] != DBNull.Value)
                    oSituationNotification.WGS84Longitude = row["WGS84Longitude"].ToString();

                if (row["ObjectExternalCode"] != DBNull.Value)
                    oSituationNotification.ObjectExternalCode = row["ObjectExternalCode"].ToString();

                if (row["ObjectDescription"] != DBNull.Value)
                    oSituationNotification.ObjectDescription = row["ObjectDescription"].ToString();

                // Coordinates are set only when both strings are non-blank; commas become dots and
                // the invariant culture parses them, so "45,07" gives 45.07. Unparsable text
                // throws and drops the row.
                if (!string.IsNullOrWhiteSpace(oSituationNotification.WGS84Longitude) &&
                    !string.IsNullOrWhiteSpace(oSituationNotification.WGS84Latitude))
                {
                    string WGS84Longitude_str = oSituationNotification.WGS84Longitude;
                    if (oSituationNotification.WGS84Longitude.Contains(','))
                        WGS84Longitude_str = oSituationNotification.WGS84Longitude.Replace(',', '.');

                    string WGS84Latitude_str = oSituationNotification.WGS84Latitude;
                    if (oSituationNotification.WGS84Latitude.Contains(','))
                        WGS84Latitude_str = oSituationNotification.WGS84Latitude.Replace(',', '.');

                    double X = Double.Parse(WGS84Longitude_str, CultureInfo.InvariantCulture);
                    double Y = Double.Parse(WGS84Latitude_str, CultureInfo.InvariantCulture);
                    double[] res = TransformCoordinates(X, Y);
                    oSituationNotification.GeoInfo = new GeoInfo { X = X, Y = Y, XTransformed = res[0], YTransformed = res[1] };
                }


                return oSituationNotification;
            }
            catch {  }
            return null;
        }
        #endregion
        #region Parsing datatable to events

        /// <summary>
        /// Turns each row into an Event_UI; every row yields an event, even one whose fields are
        /// all DBNull. The named columns must exist, eventInstanceId must hold a boxed int and x
        /// and y boxed doubles, or the cast throws out of this method.
        /// </summary>
        public EventCollection DataTableToEventCollection(HttpContext context, DataTable dt)
        {
      

            EventCollection collection = new EventCollection();
            foreach (DataRow row in dt.Rows) // Loop over the rows.
            {
                Event_UI oEvento = new Event_UI();

                //Id
                if (row["eventCode"] != DBNull.Value)
                {
                    String id = row["eventCode"] as String;
                    oEvento.Id = id;
                }

                //Notes
                if (row["notes"] != DBNull.Value)
                {
                    oEvento.Notes = new List<string> { row["notes"] as String };
                }

                //Details
                if (row["details"] != DBNull.Value)
                {
                    oEvento.Details = new List<string> { row["details"] as String };
                }

                //InstanceId
                if (row["eventInstanceId"] != DBNull.Value)
                {
                    int val = (int)row["eventInstanceId"];
                    oEvento.InstanceId = val;
                }
                //Description
                if (row["eventTitle"] != DBNull.Value)
                {
                    oEvento.Description = row["eventTitle"] as String;
                }

                //Category - IconName
                var category = new Category();
                if (row["iconName"] != DBNull.Value)
                {
                    // "  fire " gives "fire.gif" and a blank cell gives ""; a DBNull cell leaves
                    // IconName null.
                    category.IconName = String.IsNullOrWhiteSpace(row["iconName"] as String) ? String.Empty : (row["iconName"] as String).Trim() + ".gif";
                }

                // With an empty or null IconName the path names the folder itself, File.Exists
                // returns false for it, and Icon stays null.
                string pth = context.Server.MapPath("~/UI/images/types/gartatro/events/" + category.IconName);
                try
                {
                    if (File.Exists(pth))
                    {
                        // Icon is a relative URL two levels up, not the server path that was
                        // checked.
                        String imagePath = "../../UI/images/types/gartatro/events/" + category.IconName;
                        category.Icon = imagePath;
                    }
                }
                catch { }
                oEvento.Category = category;

                //StartTime
                if (row["startTime"] != DBNull.Value)
                {
                    // The UTC text keeps whole seconds only; parsing it back gives the same
                    // instant as local time, so Format and Value describe one moment in two forms.
                    string StartTimeUtcString = DateTimeConverter.GetUtcDateTimeString(row["startTime"]);
                    DateTime? StartTime = DateTimeConverter.ConvertTimeStringToNullableDatetime(StartTimeUtcString);
                    oEvento.StartTime = new StartTime { Format = StartTimeUtcString, Value = StartTime };
                }

                //Location
                if ((row["x"] != DBNull.Value) && (row["y"] != DBNull.Value))
                {
                    var location = new Location();
                    location.type = "Feature";
                    // Stored as floats, so values keep about seven significant digits: 45.0703393
                    // becomes roughly 45.07034.
                    double x = (double)row["x"];
                    double y = (double)row["y"];
                    double[] res = TransformCoordinates(x, y);
                    location.geometry = new Geometry
                    {
                        type = "Point",
                        coordinates = new List<float> { (float)x, (float)y, (float)res[0], (float)res[1] },
                    };
                    oEvento.Location = location;
                }

                collection.Events.Add(oEvento);
            }

            return collection;
        }
        /// <summary>
        /// Turns each row into an Alarm_UI; the named columns must exist, and the coordinate cells
        /// must hold boxed doubles or the cast throws out of this method.
        /// </summary>
        public AlarmCollection DataTableToAlarmCollection(DataTable dt)
        {
            AlarmCollection collection = new AlarmCollection();
            foreach (DataRow row in dt.Rows) // Loop over the rows.
            {
                Alarm_UI alarm = new Alarm_UI();

                if (row["AlarmGuid"] != DBNull.Value)
                {
                    // ToString rather than as String, so a non-string cell such as a Guid still
                    // yields text.
                    alarm.GUID = row["AlarmGuid"].ToString();
                }

                if (row["AlarmCode"] != DBNull.Value)
                {
                    alarm.Code = row["AlarmCode"] as String;
                }

                if (row["AlarmDescription"] != DBNull.Value)
                {
                    alarm.Description = row["AlarmDescription"] as String;
                }

                if (row["AlarmStartTime"] != DBNull.Value)
                {
                    string StartTimeUtcString = DateTimeConverter.GetUtcDateTimeString(row["AlarmStartTime"]);
                    DateTime? dt2 = DateTimeConverter.ConvertTimeStringToNullableDatetime(StartTimeUtcString);
                    // The parsed value is local, so ToUniversalTime returns the UTC instant: a
                    // start of 10:00 at UTC+1 becomes "...T09:00:00Z", is read back as 10:00
                    // local, and is stored as 09:00 UTC with the milliseconds dropped.
                    alarm.StartTime = dt2.Value.ToUniversalTime();
                }

                if (row["Severity"] != DBNull.Value)
                {
                    alarm.Severity = row["Severity"] as String;
                }

                if (row["ObjAlarmType"] != DBNull.Value)
                {
                    alarm.Type = row["ObjAlarmType"] as String;
                }

                if (row["DeviceCode"] != DBNull.Value)
                {
                    alarm.DeviceCode = row["DeviceCode"] as String;
                }

                if (row["DeviceDescription"] != DBNull.Value)
                {
                    alarm.DeviceDescription = row["DeviceDescription"] as String;
                }

                // DBNull coordinates become 0, and (0, 0) is still sent through the
                // transformation.
                double lat = 0;
                if (row["WGS84Latitude"] != DBNull.Value)
                {
                    lat = (double)row["WGS84Latitude"];
                }

                double lon = 0;
                if (row["WGS84Longitude"] != DBNull.Value)
                {
                    lon = (double)row["WGS84Longitude"];
                }
                // Longitude goes first as x and latitude second as y.
                var res = TransformCoordinates(lon, lat);
                alarm.Coordinates = new List<double> { lat, lon, res[0], res[1] };

                collection.Alarms.Add(alarm);
            }

            return collection;
        }
        #endregion
    }
}
