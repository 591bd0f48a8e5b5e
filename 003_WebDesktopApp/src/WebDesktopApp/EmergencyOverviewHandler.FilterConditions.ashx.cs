/*
 * Turns a JSON array of filter objects, each with property, operator, type and value fields, into
 * one SQL condition string whose parts are joined by AND. Each object's operator code is first
 * rewritten in place to a comparison symbol. Its type then picks how the condition text is built.
 * Objects that produce no text are dropped, and the result is null when none remain.
 */
using System;
using System.Linq;
using System.Web;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using Newtonsoft.Json;
using OmniaBaseLibrary;
using System.Web.SessionState;


namespace WebDesktopApp
{
    public partial class EmergencyOverviewHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Returns null when stringFilter is null or when no condition produced a clause.
        /// </summary>
        private string GetFilterConditions(string stringFilter)
        {

            // oggetti di filtro
            ArrayList filterColl = new ArrayList();
            if (stringFilter != null)
            {

                List<dynamic> listConditions = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);

                for (int i = 0; i < listConditions.Count; i++)
                {
                    // The symbol is written back into the condition, so the builders below read
                    // the mapped operator. Operators other than lt, gt and eq are kept unchanged.
                    string strOperator = (string)listConditions[i]["operator"].Value;

                    switch (strOperator)
                    {
                        case "lt": //less than
                            listConditions[i]["operator"].Value = "<";
                            break;
                        case "gt": //greater than
                            listConditions[i]["operator"].Value = ">";
                            break;
                        case "eq": //equals than
                            listConditions[i]["operator"].Value = "=";
                            break;
                    }

                    string whereString = null;

                    string _prop = null;

                    _prop = (string)listConditions[i]["type"].Value;

                    // An unrecognised type leaves whereString null, so that condition is skipped
                    // at the check below.
                    switch (_prop)
                    {
                        case "int":
                            whereString = listConditions[i]["property"].Value + " " + listConditions[i]["operator"].Value + " " + listConditions[i]["value"].Value;
                            break;
                        case "string":
                            // Single quotes in the value are doubled and the value is wrapped in %
                            // signs. For example, property Name, operator "=" and value O'Neil
                            // give Name ='%O''Neil%'.
                            whereString = listConditions[i]["property"].Value + " " + listConditions[i]["operator"].Value + "'%" + Convert.ToString((object)listConditions[i]["value"].Value).Replace("'", "''") + "%'";
                            break;
                        case "date":
                            // DateTime.Parse uses the current culture and throws on text it cannot
                            // read. Only the day part is used below.
                            DateTime dateValue = DateTime.Parse(listConditions[i]["value"].Value.ToString());
                            string dateOperator = (string)listConditions[i]["operator"].Value;
                            switch (dateOperator)
                            {
                                case ">":
                                    // "Greater than day D" becomes >= D+1, which leaves out all of
                                    // day D.
                                    whereString = listConditions[i]["property"].Value + listConditions[i]["operator"].Value + "='" + dateValue.AddDays(1).ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "<":
                                    // Compares against midnight of day D, so day D itself is left
                                    // out.
                                    whereString = listConditions[i]["property"].Value + listConditions[i]["operator"].Value + "'" + dateValue.ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "=":
                                    // Equality covers the whole day as the half-open range from D
                                    // to D+1. A date with any other operator yields no clause.
                                    whereString = "(" + listConditions[i]["property"].Value + " >= '" + dateValue.ToString("yyyy-MM-dd") + "'" + " AND " + listConditions[i]["property"].Value + "<'" + dateValue.AddDays(1).ToString("yyyy-MM-dd") + "')";
                                    break;
                            }

                            break;
                        case "list":
                            dynamic l = listConditions[i]["value"];
                            // The items of the value array are joined with commas inside IN (...).
                            whereString = listConditions[i]["property"].Value + " IN (" + string.Join(",", l) + ")";
                            break;
                    }
                    if (whereString != null)
                    {
                        filterColl.Add(whereString);
                    }

                }
            }

            if (filterColl.Count > 0)
            {
                return string.Join(" AND ", (string[])filterColl.ToArray(typeof(string)));
            }
            else
            {
                return null;
            }
        }
    }
}
