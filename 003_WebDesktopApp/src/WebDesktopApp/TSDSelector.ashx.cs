/*
 * Serves JSON to a grid of time-space diagram configurations, choosing the reply by the objType
 * request parameter. For "data" it reads the current user's configurations from the diagram web
 * service and turns the client's JSON filters and sorters into a DataTable.Select expression. It
 * then re-checks each row in memory against the same Filter objects, optionally keeps only
 * configurations that include a given area, and returns one page plus the total count. For
 * "conftypedata" and "confcommanddata" it lists the names and numeric values of two private enums.
 * Every request ends with Flush and End, including unknown objType values and users without
 * access, for whom nothing is written here.
 */
using WebDesktopApp.WS_Access;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;
using WebDesktopApp.WS_TimeSpaceDiagram;
using System.Collections.Generic;
using System.Linq;

namespace WebDesktopApp
{
	/// <summary>
	/// HTTP handler whose base.ProcessRequest runs first on every request; the nested types below
	/// are the filter, sort and response shapes it uses.
	/// </summary>
	public class TSDSelectorHandler : OmniaBaseHandler
	{
		/// <summary>
		/// Request context kept as instance state; IsReusable returning false keeps one instance
		/// from serving two requests.
		/// </summary>
		private HttpContext _context;

		public override void ProcessRequest(HttpContext context)
		{
			base.ProcessRequest(context);
			_context = context;
			int start = -1;
			int end = -1;
			int areaID = 0;

			if (context.Request["objType"] != null) {
				if (context.Request["objType"].Equals("data")) {

					// TryParse writes 0 on failure, so a missing start or limit becomes 0 rather
					// than -1; a limit of 0 later makes Take return an empty page while Count
					// still reports the total.
					int.TryParse(context.Request["areaId"], out areaID);
					int.TryParse(context.Request["start"], out start);
					int.TryParse(context.Request["limit"], out end);

					//filtering
					List<Filter> afFilters = new List<Filter>();
					if (context.Request["filters"] != null) {
                        afFilters = GetFilterConditions(context.Request["filters"].ToString());
                    }

                    //sorting
                    List<Sorter> asSorters = new List<Sorter>();
					if (context.Request["sorters"] != null) {
                        asSorters = GetSortConditions(context.Request["sorters"].ToString());
                    }

                    WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws = new WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();
					User user = (User)context.Session["currentUser"];

					//Get current rights
					OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(context.Session);

					// Both a session user and the TIMESPACEDIAGRAM access right are required;
					// otherwise nothing is written before the response ends.
					if (user != null && rights.UserCanAccess("TIMESPACEDIAGRAM")) {

						DataTable grid = ws.TSDCanvasGetConfigurations(-1, user._iUserID);

						// grid stays the source for Select while gridT, a copy with the same
						// schema, is cleared and refilled with the chosen rows.
						DataTable gridT = grid.Copy();
						string filter = "";
						string sort = "";
						string typeFilter = "";

						//filtering
						if (afFilters.Count > 0) {
							// Description and Creator conditions are joined with AND, and an empty
							// filter string marks the first one, which needs no leading AND; a
							// VISIBILITY filter that comes first therefore leaves the next text
							// condition in this branch. VISIBILITY values gather separately in
							// typeFilter, joined with OR.
							for (int i = 0; i < afFilters.Count; i++) {
								if (filter == "") {
									switch (afFilters[i].Field) {
										case Filter.FieldEnum.DESCRIPTION:
											if (afFilters[i].Op == Filter.OperationEnum.CONTAINS)
												filter = String.Format("Description like '%{0}%' ", escapeFilterValue(afFilters[i].Value, true));
											else
												filter = String.Format("Description = '{0}' ", escapeFilterValue(afFilters[i].Value, false));
											break;
										case Filter.FieldEnum.CREATOR:
											if (afFilters[i].Op == Filter.OperationEnum.CONTAINS)
												filter = String.Format("Creator like '%{0}%' ", escapeFilterValue(afFilters[i].Value, true));
											else
												filter = String.Format("Creator = '{0}' ", escapeFilterValue(afFilters[i].Value, false));
											break;
										case Filter.FieldEnum.VISIBILITY:
											typeFilter += String.Format("{0}ConfigurationType = '{1}' ", typeFilter == "" ? "" : "OR ", escapeFilterValue(afFilters[i].Value, false));
											break;
									}
								} else {
									switch (afFilters[i].Field) {
										case Filter.FieldEnum.DESCRIPTION:
											if (afFilters[i].Op == Filter.OperationEnum.CONTAINS)
												filter += String.Format(" AND Description like '%{0}%' ", escapeFilterValue(afFilters[i].Value, true));
											else
												filter += String.Format(" AND Description = '{0}' ", escapeFilterValue(afFilters[i].Value, false));
											break;
										case Filter.FieldEnum.CREATOR:
											if (afFilters[i].Op == Filter.OperationEnum.CONTAINS)
												filter += String.Format(" AND Creator like '%{0}%' ", escapeFilterValue(afFilters[i].Value, true));
											else
												filter += String.Format(" AND Creator = '{0}' ", escapeFilterValue(afFilters[i].Value, false));
											break;
										case Filter.FieldEnum.VISIBILITY:
											typeFilter += String.Format("{0}ConfigurationType = '{1}' ", typeFilter == "" ? "" : "OR ", escapeFilterValue(afFilters[i].Value, false));
											break;
									}
								}
							}
							// Example: Description contains main plus types 0 and 1 give
							// Description like '%main%'  AND (ConfigurationType = '0' OR
							// ConfigurationType = '1' ), so any listed type matches while every
							// text condition must hold.
							if (typeFilter != "")
								filter = (filter == "" ? "" : filter + " AND ") + "(" + typeFilter + ")";
						}

						//sorting
						if (asSorters.Count > 0) {
							for (int i = 0; i < asSorters.Count; i++) {
								// Sort keys keep the order received and are joined with commas,
								// such as Description DESC, ConfigurationType, in DataTable.Select
								// sort syntax.
								if (sort == "") {
									switch (asSorters[i].Field) {
										case Sorter.FieldEnum.DESCRIPTION:
											if (asSorters[i].Op == Sorter.OperationEnum.ASC)
												sort = "Description";
											else
												sort = "Description DESC";
											break;
										case Sorter.FieldEnum.CREATOR:
											if (asSorters[i].Op == Sorter.OperationEnum.ASC)
												sort = "Creator";
											else
												sort = "Creator DESC";
											break;
										case Sorter.FieldEnum.VISIBILITY:
											if (asSorters[i].Op == Sorter.OperationEnum.ASC)
												sort = "ConfigurationType";
											else
												sort = "ConfigurationType DESC";
											break;
									}
								} else {
									switch (asSorters[i].Field) {
										case Sorter.FieldEnum.DESCRIPTION:
											if (asSorters[i].Op == Sorter.OperationEnum.ASC)
												sort += ", Description";
											else
												sort += ", Description DESC";
											break;
										case Sorter.FieldEnum.CREATOR:
											if (asSorters[i].Op == Sorter.OperationEnum.ASC)
												sort += ", Creator";
											else
												sort += ", Creator DESC";
											break;
										case Sorter.FieldEnum.VISIBILITY:
											if (asSorters[i].Op == Sorter.OperationEnum.ASC)
												sort += ", ConfigurationType";
											else
												sort += ", ConfigurationType DESC";
											break;
									}
								}
							}
						}

						// Only when a filter or sort exists is gridT emptied and refilled from
						// grid.Select; with neither, gridT keeps the full copy in the order the
						// service returned.
						if (gridT != null && (filter != "" || sort != "")) {
							gridT.Clear();
							if (filter != "" && sort != "") {
								foreach (DataRow row in grid.Select(filter, sort))
									gridT.ImportRow(row);
							} else if (filter != "" && sort == "") {
								foreach (DataRow row in grid.Select(filter))
									gridT.ImportRow(row);
							} else if (filter == "" && sort != "") {
								foreach (DataRow row in grid.Select("", sort))
									gridT.ImportRow(row);
							}
						}

						if (gridT != null) {
							List<NData> elements = new List<NData>();
							for (int j = 0; j < gridT.Rows.Count; j++) {
								DataRow row = gridT.Rows[j];
								// isOwnedByCurrentUser parses as (edit right and this user owns
								// the row) or ADM role, so an ADM user gets true on every row.
								NData data = new NData {
									ConfigurationID = (int)row["ConfigurationID"],
									Description = (row["Description"] as string),
									UserID = (int)row["UserID"],
									isOwnedByCurrentUser = rights.UserCanEdit("TIMESPACEDIAGRAM") && (int)row["UserID"] == user._iUserID || isADM(user),
								};

								// LastUpdate stays null for DBNull rows; other values are
								// converted to UTC before JSON serialization.
								if (row["LastUpdate"] != DBNull.Value)
									data.LastUpdate = ((DateTime)row["LastUpdate"]).ToUniversalTime();

								data.ConfigurationType = (int)row["ConfigurationType"];
								data.DefaultSpeed = (int)row["DefaultSpeed"];
								data.TotalDistance = (int)row["CorridorLength"];
								data.NumOfGroups = (int)row["GroupsCount"];
								data.Creator = (row["Creator"] as string);

								// Each row is checked again with Filter.match: every text
								// condition must pass, while the VISIBILITY result is reset to
								// false at the first type condition and passes if any type
								// matches, mirroring the Select expression.
								bool _descriptionFilter = true;
								bool _typeFilter = true;
								bool _creatorFilter = true;

								int _typeFilterCount = 0;

								foreach (Filter filt in afFilters) {
									if (filt.Field == Filter.FieldEnum.DESCRIPTION)
										_descriptionFilter &= filt.match(data);
									if (filt.Field == Filter.FieldEnum.CREATOR)
										_creatorFilter &= filt.match(data);
									if (filt.Field == Filter.FieldEnum.VISIBILITY) {
										if (_typeFilterCount++ == 0)//initialize _typeFilter
											_typeFilter = false;
										_typeFilter |= filt.match(data);
									}
								}

								//filtering result
								if (areaID == 0 && _descriptionFilter && _typeFilter && _creatorFilter)
									elements.Add(data);
								else if (ws.TSDIsAreaIncludedInConfiguration(data.ConfigurationID, areaID, user._iUserID) && _descriptionFilter && _typeFilter && _creatorFilter)
									elements.Add(data);
							}

							//paging
							List<NData> resp = elements.Skip(start).Take(end).ToList<NData>();

							// With areaId 0 every matching row is kept; otherwise the web service
							// is asked, row by row, whether the configuration includes that area.
							// The page is Skip(start).Take(limit) over the kept rows, so start 25
							// and limit 25 with 60 matches return rows 26 to 50 and Count 60.
							TSDSelectorResponse<NData> response1 = new TSDSelectorResponse<NData>();
							response1.list = resp;
							response1.Count = elements.Count; //number of total elements

							context.Response.ContentType = "application/json";
							context.Response.Write(JsonConvert.SerializeObject(response1));
						}
					}
				} else if (context.Request["objType"].Equals("conftypedata")) {
					List<ConfTypeData> elements = new List<ConfTypeData>();
					// Enum.GetValues yields PRIVATE and PUBLIC in declaration order, giving the
					// pairs 0/PRIVATE and 1/PUBLIC.
					foreach (var type in Enum.GetValues(typeof(ConfigTypesEnum))) {
						ConfTypeData cto = new ConfTypeData();
						cto.ConfigurationType = (int)type;
						cto.ConfigurationTypeDescription = type.ToString();

						elements.Add(cto);
					}
					TSDSelectorResponse<ConfTypeData> response1 = new TSDSelectorResponse<ConfTypeData>();
					response1.list = elements;
					response1.Count = elements.Count;

					context.Response.ContentType = "application/json";
					context.Response.Write(JsonConvert.SerializeObject(response1));
				} else if (context.Request["objType"].Equals("confcommanddata")) {
					List<ConfCommandData> elements = new List<ConfCommandData>();
					// Same pattern for commands: LAUNCH is 0, EDIT is 1, DELETE is 2.
					foreach (var command in Enum.GetValues(typeof(CommandTypeEnum))) {
						ConfCommandData cco = new ConfCommandData();
						cco.ConfigurationCommandId = (int)command;
						cco.ConfigurationCommandDescription = command.ToString();

						elements.Add(cco);
					}
					TSDSelectorResponse<ConfCommandData> response1 = new TSDSelectorResponse<ConfCommandData>();
					response1.list = elements;
					response1.Count = elements.Count;

					context.Response.ContentType = "application/json";
					context.Response.Write(JsonConvert.SerializeObject(response1));
				}
			}

			// Reached for every objType, including missing or unrecognized ones; End stops further
			// processing of the request.
			context.Response.Flush();
			context.Response.End();
		}

		/// <summary>
		/// False makes ASP.NET create a fresh instance per request, which keeps _context from being
		/// shared.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Parses the client's JSON array of objects carrying property, type and value. Only string
		/// filters on Description and list filters on ConfigurationType become Filter objects;
		/// other properties translate to an empty string and are skipped, so no CREATOR filter is
		/// built here.
		/// </summary>
		private List<Filter> GetFilterConditions(string stringFilter)
		{
			List<Filter> result = new List<Filter>();

			if (stringFilter != null) {
				List<dynamic> filters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);

				for (int i = 0; i < filters.Count; i++) {
					string prop = translateToValidPropertyValue(filters[i].property.Value);

					switch ((string)filters[i].type.Value) {
						case "string":
							Filter sFilter = new Filter();

							if (prop.Equals("Description")) {
								sFilter.Field = Filter.FieldEnum.DESCRIPTION;
								sFilter.Op = Filter.OperationEnum.CONTAINS;
								sFilter.Value = filters[i].value.Value;

								result.Add(sFilter);
							}

							break;
						case "list":
							// An empty list still yields one VISIBILITY filter with value -1, so
							// only configurations whose type is -1 pass rather than the filter
							// being ignored; -1L is a long because match unboxes Value as long.
							if (filters[i].value.Count <= 0) {
								Filter aFilter = new Filter();

								if (prop.Equals("ConfigurationType")) {
									aFilter.Field = Filter.FieldEnum.VISIBILITY;
									aFilter.Op = Filter.OperationEnum.CONTAINS;
									aFilter.Value = -1L;

									result.Add(aFilter);
								}
							} else {
								// One VISIBILITY filter per list item; JSON integers arrive from
								// Json.NET as long values, matching the long unboxing in match.
								for (int j = 0; j < filters[i].value.Count; j++) {
									Filter oFilter = new Filter();

									if (prop.Equals("ConfigurationType")) {
										oFilter.Field = Filter.FieldEnum.VISIBILITY;
										oFilter.Op = Filter.OperationEnum.CONTAINS;
										oFilter.Value = filters[i].value[j].Value;

										result.Add(oFilter);
									}
								}
							}
							break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Parses the JSON array of property and direction. A new Sorter starts as VISIBILITY ASC,
		/// the first enum members, so a direction other than ASC or DESC leaves ASC; entries whose
		/// property or direction is empty are dropped.
		/// </summary>
		private List<Sorter> GetSortConditions(string stringSort)
		{
			List<Sorter> result = new List<Sorter>();

			if (stringSort != null) {
				List<dynamic> sorts = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);

				for (int i = 0; i < sorts.Count; i++) {
					Sorter s = new Sorter();

					string prop = translateToValidPropertyValue(sorts[i].property.Value);

					if (prop.Equals("Description")) {
						s.Field = Sorter.FieldEnum.DESCRIPTION;
					}
					if (prop.Equals("ConfigurationType")) {
						s.Field = Sorter.FieldEnum.VISIBILITY;
					}

					string dir = sorts[i].direction.Value;

					if (dir.Equals("ASC"))
						s.Op = Sorter.OperationEnum.ASC;
					if (dir.Equals("DESC"))
						s.Op = Sorter.OperationEnum.DESC;

					if (!prop.Equals("") && !dir.Equals(""))
						result.Add(s);
				}
			}

			return result;
		}

		#region "Additional Functions"


		/// <summary>
		/// Replaces each row's EventType with the TSDSelector global resource named by its trimmed
		/// value; a missing resource or column throws inside the try and leaves that row unchanged.
		/// </summary>
		private void getProperResources(ref DataTable grid)
		{
			if (grid == null)
				return;

			for (int i = 0; i < grid.Rows.Count; i++) {
				DataRow row = grid.Rows[i];
				try {
					row["EventType"] = HttpContext.GetGlobalResourceObject("TSDSelector", row["EventType"].ToString().Trim()).ToString();
				} catch {
				}
			}
		}

		/// <summary>
		/// Allow-list of property names accepted from the client; any other name, including
		/// Creator, becomes an empty string.
		/// </summary>
		private string translateToValidPropertyValue(string rawPropertyValue)
		{
			string result = string.Empty;
			switch (rawPropertyValue) {
				case "Description":
					result = "Description";
					break;
				case "ConfigurationType":
					result = "ConfigurationType";
					break;
			}
			return result;
		}

		/// <summary>
		/// Maps controller to Controller and every other name to an empty string.
		/// </summary>
		private string translateToValidObjectName(string rawObjectName)
		{
			string result = string.Empty;

			switch (rawObjectName) {
				case "controller":
					result = "Controller";
					break;
				default:
					break;
			}
			return result;
		}

		/// <summary>
		/// True if any role equals ADM; a null user or role list throws inside the try and counts
		/// as not ADM.
		/// </summary>
		private bool isADM(User user)
		{
			try {
				foreach (var role in user._vUserRoles) {
					if (role.Equals("ADM"))
						return true;
				}
				return false;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Prepares a value for a quoted literal in a DataTable expression: single quotes are
		/// doubled, and for LIKE patterns the characters *, %, [ and ] are wrapped in brackets so
		/// they match literally. Example with isLike true: O'Brien 50% becomes O''Brien 50[%].
		/// </summary>
		private string escapeFilterValue(object value, bool isLike)
		{
			string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
			text = text.Replace("'", "''");
			if (isLike) {
				StringBuilder escaped = new StringBuilder();
				foreach (char c in text) {
					if (c == '*' || c == '%' || c == '[' || c == ']')
						escaped.Append('[').Append(c).Append(']');
					else
						escaped.Append(c);
				}
				text = escaped.ToString();
			}
			return text;
		}

		#endregion

		#region "Classes"

		/// <summary>
		/// Field and Op default to VISIBILITY and ASC, the first member of each enum.
		/// </summary>
		public class Sorter
		{
			public enum FieldEnum
			{
				VISIBILITY,
				//Description
				DESCRIPTION,
				//Creator
				CREATOR,
			}

			public enum OperationEnum
			{
				ASC,
				DESC,
			}
			public FieldEnum Field { get; set; }
			public OperationEnum Op { get; set; }
		}

		/// <summary>
		/// Value holds a string for the text fields and a long for VISIBILITY.
		/// </summary>
		public class Filter
		{
			public enum FieldEnum
			{
				VISIBILITY,
				//Description
				DESCRIPTION,
				//Creator
				CREATOR,
			}
			public enum OperationEnum
			{
				CONTAINS,
				EQUALS,
			}
			public FieldEnum Field { get; set; }
			public OperationEnum Op { get; set; }
			public object Value { get; set; }

			/// <summary>
			/// CONTAINS on text uses an ordinal ignore-case search and EQUALS a current-culture
			/// ignore-case comparison. Any field other than the two text ones is compared as a
			/// configuration type under both operations. The final false is reached only when Op
			/// holds a value outside the enum.
			/// </summary>
			public Boolean match(NData data)
			{
				if (Field == FieldEnum.DESCRIPTION)
					switch (Op) {
						case OperationEnum.CONTAINS:
							return data.Description.IndexOf((String)Value, StringComparison.OrdinalIgnoreCase) >= 0;
						case OperationEnum.EQUALS:
							return data.Description.Equals((String)Value, StringComparison.CurrentCultureIgnoreCase);
					} else if (Field == FieldEnum.CREATOR)
					switch (Op) {
						case OperationEnum.CONTAINS:
							return data.Creator.IndexOf((String)Value, StringComparison.OrdinalIgnoreCase) >= 0;
						case OperationEnum.EQUALS:
							return data.Creator.Equals((String)Value, StringComparison.CurrentCultureIgnoreCase);
					} else
					switch (Op) {
						case OperationEnum.CONTAINS:
							return data.ConfigurationType == (int)(long)Value;
						case OperationEnum.EQUALS:
							return data.ConfigurationType == (int)(long)Value;
					}
				return false;
			}
		}

		/// <summary>
		/// Row shape sent to the grid; Json.NET uses the property names as written for the JSON
		/// keys, including the lowercase isOwnedByCurrentUser.
		/// </summary>
		public class NData
		{
			//configuration id
			public int ConfigurationID { get; set; }
			//Description
			public string Description { get; set; }
			//User ID of owner
			public int UserID { get; set; }
			//Is owned by current user
			public bool isOwnedByCurrentUser { get; set; }
			//Last Update
			public Nullable<DateTime> LastUpdate { get; set; }
			//Configuration Type
			public int ConfigurationType { get; set; }
			//Default Speed
			public int DefaultSpeed { get; set; }
			//Num of groups
			public int NumOfGroups { get; set; }
			//Total Distance
			public int TotalDistance { get; set; }
			//Creator
			public string Creator { get; set; }
		}

		public class ConfTypeData
		{
			public int ConfigurationType { get; set; }
			public string ConfigurationTypeDescription { get; set; }
		}

		/// <summary>
		/// Names and numeric values of this enum are what conftypedata sends, so reordering its
		/// members changes the numbers the client receives.
		/// </summary>
		private enum ConfigTypesEnum
		{
			PRIVATE,
			PUBLIC,
		}

		public class ConfCommandData
		{
			public int ConfigurationCommandId { get; set; }
			public string ConfigurationCommandDescription { get; set; }
		}

		/// <summary>
		/// Published through confcommanddata the same way, so member order fixes the command IDs.
		/// </summary>
		private enum CommandTypeEnum
		{
			LAUNCH,
			EDIT,
			DELETE,
		}

		/// <summary>
		/// Paging envelope: list is the current page and Count the number of matching items before
		/// paging.
		/// </summary>
		public class TSDSelectorResponse<T>
		{
			public List<T> list { get; set; }
			public int Count { get; set; }
		}
		#endregion
	}
}
