/*
 * Turns a JSON array of sort objects into one ordering string, such as "name ASC, date DESC", or
 * returns null when there are no conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    public partial class EmergencyOverviewHandler : IHttpHandler, IRequiresSessionState
    {
        private string GetSortConditions(string stringSort)
        {
            System.Collections.ArrayList orderFilter = new System.Collections.ArrayList();
            if (stringSort != null)
            {
                List<dynamic> jsonSortConditions = Newtonsoft.Json.JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < jsonSortConditions.Count; i++)
                {
                    // Each element supplies its "property" and "direction" values, joined by a
                    // single space.
                    string filter = jsonSortConditions[i]["property"].Value + " " + jsonSortConditions[i]["direction"].Value;
                    orderFilter.Add(filter);
                }
            }

            // Null input and an empty array both leave the list empty, so the method returns null
            // rather than an empty string.
            if (orderFilter.Count > 0)
            {
                return string.Join(", ", (String[])orderFilter.ToArray(typeof(string)));
            }
            return null;
        }
    }
}
