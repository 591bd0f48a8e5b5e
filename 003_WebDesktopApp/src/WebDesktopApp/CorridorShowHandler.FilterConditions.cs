/*
 * Turns a JSON array of filter entries, each with property, operator, type and value, into one SQL
 * condition string that joins its parts with AND. Each property name goes through
 * translateToValidPropertyValue. The codes lt, gt and eq become <, > and =. The entry's type then
 * decides how the value is written. Entries whose type or operator no branch handles add nothing.
 * The result is null when the input is null or no condition is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace WebDesktopApp
{
	public partial class CorridorShowHandler : OmniaBaseHandler
	{		
		private string GetFilterConditions(string stringFilter)
		{
			ArrayList arrConditions = new ArrayList();
			if (stringFilter != null)
			{
				var conditions = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
				for (int i = 0; i < conditions.Count; i++)
				{
					string property = translateToValidPropertyValue(conditions[i]["property"].Value);
					string op = (string)conditions[i]["operator"].Value;

					// The operator is rewritten in place, so the type branches below read the
					// symbol. Other operators, such as like, pass through unchanged.
					switch (op)
					{
						case "lt":
							conditions[i]["operator"].Value = "<";
							break;
						case "gt":
							conditions[i]["operator"].Value = ">";
							break;
						case "eq":
							conditions[i]["operator"].Value = "=";
							break;
						default:
							break;
					}

					string condition = null;
					string type = (string)conditions[i]["type"].Value;

					switch (type)
					{
						case "numeric":
							string numericOperator = (string)conditions[i]["operator"].Value;
							if (numericOperator == "<" || numericOperator == ">" || numericOperator == "=")
							{
								decimal numericValue;
								// Only a value that parses as a decimal under the invariant
								// culture reaches the SQL. For example, 3.5 with gt gives "prop >
								// 3.5", and an unparsable value drops the entry.
								string rawNumber = Convert.ToString((object)conditions[i]["value"].Value, CultureInfo.InvariantCulture);
								if (decimal.TryParse(rawNumber, NumberStyles.Float, CultureInfo.InvariantCulture, out numericValue))
								{
									condition = property + " " + numericOperator + " " + numericValue.ToString(CultureInfo.InvariantCulture);
								}
							}
							break;
						case "boolean":
							// The value is used directly as a bool, so true gives "prop = 1".
							condition = property + " = " + (conditions[i]["value"].Value ? "1" : "0");
							break;
						case "string":
							string stringOperator = (string)conditions[i]["operator"].Value;
							if (string.Equals(stringOperator, "like", StringComparison.OrdinalIgnoreCase))
							{
								// Single quotes are doubled, so O'Brien gives "prop
								// like'%O''Brien%'".
								condition = property + " " + stringOperator + "'%" + ((string)conditions[i]["value"].Value).Replace("'", "''") + "%'";
							}
							break;
						case "date":
							// An unparsable date throws here and aborts the whole filter.
							DateTime date = DateTime.Parse(conditions[i]["value"].Value.ToString());
							switch ((string)conditions[i]["operator"].Value)
							{
								case ">":
									DateTime endDate;
									endDate = date;
									// "After day D" becomes ">=" midnight of D+1, so D itself is
									// excluded.
									endDate = date.AddDays(1);
									condition = property + (conditions[i]["operator"].Value as string) + "='" + (endDate).ToString("yyyy-MM-dd") + "'";
									break;
								case "<":
									// "<" compares against midnight of D, so rows on D itself are
									// excluded.
									condition = property + (conditions[i]["operator"].Value as string) + "'" + (date).ToString("yyyy-MM-dd") + "'";
									break;
								case "=":
									// "=" covers the chosen day, from its midnight up to but
									// not including midnight of the next day.
									condition = "(" + property + " >= '" + (date).ToString("yyyy-MM-dd") + "' AND " + property + "<'" + (date.AddDays(1)).ToString("yyyy-MM-dd") + "')";
									break;
								default:
									break;
							}
							break;
						case "list":
							List<string> listValues = new List<string>();
							foreach (var item in conditions[i]["value"])
							{
								listValues.Add(item.ToString().Replace("'", "''"));
							}
							// Each item is quoted with its single quotes doubled, so a and b give
							// "prop IN ('a','b')".
							condition = property + " IN ('" + String.Join("','", listValues) + "')";
							break;
						default:
							break;
					}

					if (condition != null)
					{
						arrConditions.Add(condition);
					}
				}
			}
			if (arrConditions.Count > 0)
			{
				return String.Join(" AND ", (string[])arrConditions.ToArray(typeof(string)));
			}
			return null;
		}

	}
}
