/*
 * Part of the event manager handler, with helpers that turn web-service data into client-ready
 * values. One helper asks the service for an event instance's table and writes its non-null
 * columns to the handler's response as a single JSON object, sending date-like text as dates.
 * Another parses a month/day/year hour:minute string into a nullable DateTime. A third builds a
 * display name for a user ID from the handler's shared service instance.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Web;
using TrafficEventManagerClient;
using WebDesktopApp.WS_Gartatro;

namespace WebDesktopApp
{
    /// <summary>
    /// Descrizione di riepilogo per EventManagerHandler
    /// </summary>
    public partial class EventManagerHandler : OmniaBaseHandler
    {
        private void GetEventInfoByEventInstance (HttpContext context)
        {
            try
            {
                // When the ID is missing or blank, or the service returns no rows, nothing is
                // written to the response.
                string sEventInstanceID = context.Request["eventInstanceId"];

                if (!string.IsNullOrWhiteSpace(sEventInstanceID))
                {
                    WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
                    DataTable dt = ws.GetEventInstanceInfo(sEventInstanceID);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int iCol = dt.Columns.Count;
                        JObject jsonParams = new JObject();
                        // Every row is merged into the same object keyed by column name. A second
                        // row would re-add the same names, which JObject.Add rejects by throwing,
                        // so the catch ends the call with nothing written.
                        foreach (DataRow oDataRow in dt.Rows)
                        {
                            for (int i = 0; i <= iCol - 1; i++)
                            {
                                if (oDataRow[dt.Columns[i]] != DBNull.Value)
                                {
                                    DateTime outVal;
                                    // Any value whose text DateTime.TryParse accepts becomes a
                                    // JSON date. Under the current culture this can include plain
                                    // numeric text.
                                    if (DateTime.TryParse(oDataRow[dt.Columns[i]].ToString(), out outVal))
                                    {
                                        jsonParams.Add(dt.Columns[i].ToString(), outVal);
                                    }
                                    else
                                    {
                                        jsonParams.Add(dt.Columns[i].ToString(), oDataRow[dt.Columns[i]].ToString());
                                    }
                                }
                            }
                        }
                        _context.Response.ContentType = "application/json; charset=utf-8";
                        _context.Response.Write(jsonParams);
                    }
                }
            }
            catch
            {

            }
        }

        private static DateTime? getDate(string sDate)
        {
            int Year, Mounth, Day, Hour;
            int Minuter = 0;
            DateTime? outDate;
            outDate = null;
            try
            {

                // The first space-separated token is split on '/' as month, day, year, and the
                // second on ':' as hour, minute. Seconds are always zero.
                string[] arrDate = sDate.Split(' ');
                string[] arrDay = arrDate[0].Split('/');
                string[] arrTime = arrDate[1].Split(':');
                Year = Convert.ToInt32(arrDay[2]);
                Mounth = Convert.ToInt32(arrDay[0]);
                Day = Convert.ToInt32(arrDay[1]);

                Hour = Convert.ToInt32(arrTime[0]);
                Minuter = Convert.ToInt32(arrTime[1]);

                outDate = new DateTime(Year, Mounth, Day, Hour, Minuter, 0);
            }
            catch
            {
                outDate = null;
            }
            return outDate;
        }

        private string GetUserName(int userID)
        {
            string sName = string.Empty;

            // Non-positive IDs skip the service call and give an empty name.
            if (userID <= 0)
            {
                return sName;
            }

            DataTable dtOmniaUsers = this.ws.GetOmniaUsers(userID);

            if (dtOmniaUsers == null || dtOmniaUsers.Rows.Count == 0)
              return sName;

            DataRow operatore = dtOmniaUsers.Rows[0];

            var firstName = operatore["FirstName"] != DBNull.Value ? operatore["FirstName"].ToString() : string.Empty;
            var lastName = operatore["LastName"] != DBNull.Value ? operatore["LastName"].ToString() : string.Empty;

            // Only the first row is used. A blank last name gives the first name alone, which may
            // be empty, and otherwise the result is "first last".
            sName = string.IsNullOrWhiteSpace(lastName) ? firstName : $"{firstName} {lastName}";

            return sName;
        }
    }
}
