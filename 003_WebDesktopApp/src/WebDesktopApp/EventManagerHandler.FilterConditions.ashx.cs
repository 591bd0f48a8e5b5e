/*
 * Turns a JSON filter string from the request into a list of Filter objects for the traffic event
 * manager client. Each condition's "type" picks the field content type, its "value" becomes the
 * filter value, and its "operator" picks the comparison. Conditions whose type is not recognised
 * are dropped.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using log4net;
using System;
using System.Web;
using TrafficEventManagerClient;
namespace WebDesktopApp
{
    public partial class EventManagerHandler : OmniaBaseHandler
    {

        #region Filters

        /// <summary>
        /// Returns an empty list when stringFilter is null, so callers never get null back.
        /// </summary>
        private List<Filter> GetFilterConditions(string stringFilter)
        {
            var filters = new List<Filter>();
            // Deserializing one by one for special cases such as list of objects
            if (stringFilter != null)
            {
                // Replacing "],[" with "," merges adjacent arrays into one, so "[{a}],[{b}]"
                // parses as the single list [{a},{b}].
                List<dynamic> filterConditions = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter.Replace("],[", ","));
                for (int i = 0, loopTo = filterConditions.Count - 1; i <= loopTo; i++)
                {
                    // Stays false for any type outside string, int, date and list, and such a
                    // condition is then skipped.
                    bool found = false;
                    string property = filterConditions[i]["property"].Value;
                    var f = new Filter();

                    switch ((string)filterConditions[i]["type"].Value)
                    {
                        case "string":
                            {
                                f.FieldContentType = Filter.FieldType.Text;
                                found = true;
                                break;
                            }

                        case "int":
                            {
                                f.FieldContentType = Filter.FieldType.Numeric;
                                found = true;
                                break;
                            }

                        case "date":
                            {
                                f.FieldContentType = Filter.FieldType.DateTime;
                                found = true;
                                break;
                            }

                        // A list holds several values that are treated as numbers, so it shares
                        // the Numeric content type with int.
                        case "list":
                            {
                                f.FieldContentType = Filter.FieldType.Numeric;
                                found = true;
                                break;
                            }
                    }

                    if (found)
                    {
                        // Scalar types copy the JSON value directly, while list joins its array
                        // elements below.
                        if ((string)filterConditions[i]["type"].Value != "list")
                        {
                            f.Value = filterConditions[i]["value"].Value;
                        }
                        else
                        {
                            // multiple values
                            {
                                var loopTo1 = (int)(filterConditions[i]["value"].Count - 1);
                                for (int j = 0; j <= loopTo1; j++)
                                {
                                    // Builds a comma-separated string. For example, a value of
                                    // [3,7] gives "3" on the first pass and "3,7" on the second,
                                    // provided Value starts out null.
                                    if (f.Value == null)
                                        f.Value = filterConditions[i]["value"][j];
                                    else
                                        f.Value += "," + filterConditions[i]["value"][j];
                                }
                            }
                        }

                        // The null-conditional means a condition with no "operator" key reaches
                        // the default case and becomes CONTAINS.
                        switch ((string)filterConditions[i]["operator"]?.Value)
                        {
                            case "eq":
                                {
                                    f.Op = Filter.OperationEnum.EQUALS;
                                    found = true;
                                    break;
                                }

                            // lt and gt map to BEFORE and AFTER, which reads as ordering for dates
                            // and numbers alike.
                            case "lt":
                                {
                                    f.Op = Filter.OperationEnum.BEFORE;
                                    break;
                                }

                            case "gt":
                                {
                                    f.Op = Filter.OperationEnum.AFTER;
                                    break;
                                }

                            case "in":
                                {
                                    f.Op = Filter.OperationEnum.IN;
                                    break;
                                }

                            default:
                                {
                                    f.Op = Filter.OperationEnum.CONTAINS;
                                    break;
                                }
                        }

                        // The property name is set last, and only conditions of a recognised type
                        // are added to the result.
                        f.Field = property;
                        filters.Add(f);
                    }
                }
            }

            return filters;
        }

        #endregion
    }
}
