/*
 * Answers Web API requests for lookup lists, each returned as an object holding a list of id/text
 * pairs and a total. Most actions put one localized placeholder entry first. They then ask a
 * service client, created for that request (WS_Search, WS_Configuration or WS_Status2), for a
 * DataTable and append one entry per row, either copying a column into both fields or using it as
 * a resource key for the text. Alarm type and alarm code lists share the FillAlarmType and
 * FillAlarmCode helpers. Two actions instead return per-row detector and signal group records for
 * a controller, flagging rows whose ExpirationTime lies before the moment the rows are read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using Newtonsoft.Json;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using WebDesktopApp.WS_Search;

namespace Omnia.WebApi.Controllers
{
	/// <summary>
	/// Holds no fields of its own; each action builds its own service client and list, so the
	/// actions do not depend on one another or on call order.
	/// </summary>
	public class SystemOverviewController : OmniaBasicController
	{
		/// <summary>
		/// Row shape for lists with integer ids; used only by the detection unit model list, whose
		/// placeholder takes -1 because an int cannot be null.
		/// </summary>
		private class Id_Description
		{
			public int id { get; set; }
			public string text { get; set; }
		}

		/// <summary>
		/// Row shape for every other list; the string id lets placeholders carry null or an empty
		/// string, and lets status and model lists use raw column text as the id.
		/// </summary>
		private class Text_Description
		{
			public string id { get; set; }
			public string text { get; set; }
		}

		/// <summary>
		/// Appends one entry per row of tbl whose key column is not DBNull, with the id being that
		/// column's integer as text; rows with a null key are skipped and a null tbl adds nothing.
		/// The key column must hold a boxed int because it is unboxed directly; the controller
		/// alarm list passes ControllerErrorTypeID in place of the default AlarmTypeID.
		/// </summary>
		private void FillAlarmType(DataTable tbl, List<Text_Description> lista, string key = "AlarmTypeID")
		{
			if (tbl != null)
			{
				for (int i = 0; i < tbl.Rows.Count; i++)
				{
					DataRow dataRow = tbl.Rows[i];
					string text = "";
					if (dataRow[key] != DBNull.Value)
					{
						int num = (int)dataRow[key];
						// A DBNull in CodeDescription or Description becomes an empty string here,
						// so the join below only ever sees strings.
						string text2 = (string)((!(dataRow["CodeDescription"] != DBNull.Value)) ? "" : dataRow["CodeDescription"]);
						string text3 = (string)((!(dataRow["Description"] != DBNull.Value)) ? "" : dataRow["Description"]);
						// The separator appears only when both parts are non-empty:
						// CodeDescription "E12" with Description "Overheat" gives "E12 -
						// Overheat", "E12" alone gives "E12", and "Overheat" alone gives
						// "Overheat".
						text = text2 + ((text3.Length > 0 && text2.Length > 0) ? (" - " + text3) : text3);
						// Trimming happens after the join, so only the outer ends lose whitespace;
						// two empty parts still produce an entry, with empty text.
						text = text.Trim();
						lista.Add(new Text_Description
						{
							id = num.ToString(),
							text = text
						});
					}
				}
			}
		}

		/// <summary>
		/// Copies AlarmCode into both id and text for every row without skipping any; a DBNull code
		/// becomes an empty string through ToString, so such a row still yields an entry. A null
		/// table adds nothing.
		/// </summary>
		private void FillAlarmCode(DataTable tbl, List<Text_Description> lista)
		{
			if (tbl != null)
			{
				for (int i = 0; i < tbl.Rows.Count; i++)
				{
					string text = tbl.Rows[i]["AlarmCode"].ToString();
					lista.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
		}

		/// <summary>
		/// Fixed two-entry list with literal ids and texts taken from the MenuResources global
		/// resource set; no service is called. ActionName, not the method name, is the action name
		/// the route matches.
		/// </summary>
		[ActionName("parkingalarmobj")]
		public object GetParkingAlarmObject()
		{
			List<Text_Description> list = new List<Text_Description>
			{
				new Text_Description
				{
					id = "parking house",
					text = HttpContext.GetGlobalResourceObject("MenuResources", "ParkingHouse").ToString()
				},
				new Text_Description
				{
					id = "park sign",
					text = HttpContext.GetGlobalResourceObject("MenuResources", "ParkingSign").ToString()
				}
			};
			// Every action here answers with this list/total shape; total is read from the
			// finished list, so it includes the placeholder entry where one was added.
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Same fixed pattern as the parking object list, with camera and vbid ids and their
		/// MenuResources texts.
		/// </summary>
		[ActionName("videobj")]
		public object GetVideoObject()
		{
			List<Text_Description> list = new List<Text_Description>
			{
				new Text_Description
				{
					id = "camera",
					text = HttpContext.GetGlobalResourceObject("MenuResources", "Cameras").ToString()
				},
				new Text_Description
				{
					id = "vbid",
					text = HttpContext.GetGlobalResourceObject("MenuResources", "VBIDUnits").ToString()
				}
			};
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Alarm type lists begin with an entry whose id is an empty string and whose text is the
		/// SOLabelUnknown resource; the remaining entries come from FillAlarmType, with integer ids
		/// rendered as text.
		/// </summary>
		[ActionName("videoalarmtypedescription")]
		public object GetVideoAlarmTypeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = "",
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SOLabelUnknown").ToString()
			});
			// The returned DataTable may be null, which FillAlarmType tolerates by adding nothing,
			// leaving only the placeholder.
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVideoAlarmTypeList();
			FillAlarmType(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Parking alarm types, built exactly like the video list from the parking alarm type
		/// service call.
		/// </summary>
		[ActionName("parkingalarmtypedescription")]
		public object GetParkingAlarmTypeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = "",
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SOLabelUnknown").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetParkingAlarmTypeList();
			FillAlarmType(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Same as the other alarm type lists, but the rows come from WS_Configuration and carry
		/// their key in ControllerErrorTypeID, so that column name is passed to FillAlarmType.
		/// </summary>
		[ActionName("controlleralarmtypedescription")]
		public object GetControllerAlarmTypeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = "",
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SOLabelUnknown").ToString()
			});
			var wS_Configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
			DataTable table = wS_Configuration.GetControllerErrorTypes();
			FillAlarmType(table, list, "ControllerErrorTypeID");
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Vehicle alarm types, built the same way from the vehicle alarm type service call.
		/// </summary>
		[ActionName("vehiclealarmtypedescription")]
		public object GetVehicleAlarmTypeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = "",
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SOLabelUnknown").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVehicleAlarmTypeList();
			FillAlarmType(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Alarm code lists start with a null-id entry labelled by SRBlankFilterItemLabel, unlike
		/// the alarm type lists, whose first id is an empty string; each code then serves as both
		/// id and text.
		/// </summary>
		[ActionName("videoalarmcode")]
		public object GetVideoAlarmCodeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVideoAlarmCodeList();
			FillAlarmCode(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Vehicle alarm codes, same flow as the video alarm code list.
		/// </summary>
		[ActionName("vehiclealarmcode")]
		public object GetVehicleAlarmCodeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVehicleAlarmCodeList();
			FillAlarmCode(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Parking alarm codes, same flow as the video alarm code list.
		/// </summary>
		[ActionName("parkingalarmcode")]
		public object GetParkingAlarmCodeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetParkingAlarmCodeList();
			FillAlarmCode(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Ids here are the integer DetectionUnitStatusID as text, while texts come from the
		/// SystemOverview resource set keyed by each row's Description. The lookup result is
		/// dereferenced directly, so every Description needs an entry in that set.
		/// </summary>
		[ActionName("detectionunitstatus")]
		public object GetDetectionUnitStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetDetectionUnitStatusList();
			if (dataTable != null)
			{
				// The query is deferred and only runs inside AddRange; Field<int> throws on a
				// DBNull DetectionUnitStatusID, and that exception surfaces from AddRange.
				IEnumerable<Text_Description> enumerable = from temp in dataTable.AsEnumerable()
					select new Text_Description
					{
						id = temp.Field<int>("DetectionUnitStatusID").ToString(),
						text = HttpContext.GetGlobalResourceObject("SystemOverview", temp.Field<string>("Description")).ToString()
					};
				if (enumerable != null)
				{
					list.AddRange(enumerable);
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Status lists from here on keep the row's untranslated Description as the id and put its
		/// SystemOverview resource lookup in the text, so only the text is localized.
		/// </summary>
		[ActionName("lprstatus")]
		public object GetLprStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetLprStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					// ToString turns a DBNull Description into an empty string, which is then used
					// as the resource key as it stands.
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Camera status, same Description-as-id, resource-as-text pattern as the LPR status list.
		/// </summary>
		[ActionName("camerastatus")]
		public object GetCameraStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetCameraStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Service status, same Description-as-id, resource-as-text pattern.
		/// </summary>
		[ActionName("servicestatus")]
		public object GetServiceStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetServiceStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Environment sensor status, same pattern; the service method name is used exactly as the
		/// client defines it.
		/// </summary>
		[ActionName("envsensorstatus")]
		public object GetEnvironmentSensorStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetEvironmentSensorStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// VBID status, same Description-as-id, resource-as-text pattern.
		/// </summary>
		[ActionName("vbidstatus")]
		public object GetVbidStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVbidStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Vehicle status, same Description-as-id, resource-as-text pattern.
		/// </summary>
		[ActionName("vehiclestatus")]
		public object GetVehicleStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVehicleStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Parking house status, same Description-as-id, resource-as-text pattern.
		/// </summary>
		[ActionName("parkinghousestatus")]
		public object GetParkingHouseStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetParkingHouseStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Parking sign status, same Description-as-id, resource-as-text pattern.
		/// </summary>
		[ActionName("parkingsignstatus")]
		public object GetParkingSignStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetParkingSignStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Model lists copy the Name column into both id and text with no translation, after the
		/// same null-id blank label the status lists use.
		/// </summary>
		[ActionName("envsensormodel")]
		public object GetEnvironmentSensorModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetEnvironmentSensorModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// VBID models, Name copied into id and text.
		/// </summary>
		[ActionName("vbidmodel")]
		public object GetVbidModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVbidModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Vehicle models, Name copied into id and text.
		/// </summary>
		[ActionName("vehiclemodel")]
		public object GetVehicleModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVehicleModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Camera models, Name copied into id and text.
		/// </summary>
		[ActionName("cameramodel")]
		public object GetCameraModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetCameraModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Parking sign models, Name copied into id and text.
		/// </summary>
		[ActionName("parkingsignmodel")]
		public object GetParkingSignModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetParkingSignModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Parking house models, Name copied into id and text.
		/// </summary>
		[ActionName("parkinghousemodel")]
		public object GetParkingHouseModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetParkingHouseModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// VMS models, Name copied into id and text.
		/// </summary>
		[ActionName("vmsmodel")]
		public object GetVmsModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVmsModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// VMS status, using the Description-as-id, resource-as-text pattern of the other status
		/// lists.
		/// </summary>
		[ActionName("vmsstatus")]
		public object GetVmsStatus()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVmsStatusList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Description"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Single fixed entry whose text is a literal rather than a resource lookup, so it reads
		/// the same in every language.
		/// </summary>
		[ActionName("serviceobj")]
		public object GetServiceObject()
		{
			List<Text_Description> list = new List<Text_Description>
			{
				new Text_Description
				{
					id = "service",
					text = "service"
				}
			};
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Single fixed entry with a literal id and the Lpr text from MenuResources.
		/// </summary>
		[ActionName("lprobj")]
		public object GetLprObject()
		{
			List<Text_Description> list = new List<Text_Description>
			{
				new Text_Description
				{
					id = "lprunit",
					text = HttpContext.GetGlobalResourceObject("MenuResources", "Lpr").ToString()
				}
			};
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Unlike the other model lists, the text here is the SystemOverview resource for each Name
		/// while the id keeps the raw Name, so every Name needs a matching resource entry.
		/// </summary>
		[ActionName("roadsideunitmodel")]
		public object GetRoadsideUnitModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetRoadsideUnitModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = HttpContext.GetGlobalResourceObject("SystemOverview", text).ToString()
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// The only list built from Id_Description: ids are DetectionUnitTypeID integers, texts are
		/// the untranslated Name, and the placeholder uses -1 where the string lists use null.
		/// </summary>
		[ActionName("detectionunitmodel")]
		public object GetDetectionUnitModels()
		{
			List<Id_Description> list = new List<Id_Description>();
			list.Add(new Id_Description
			{
				id = -1,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetDetectionUnitModelList();
			if (dataTable != null)
			{
				IEnumerable<Id_Description> enumerable = from temp in dataTable.AsEnumerable()
					select new Id_Description
					{
						// Field<int> throws on a DBNull DetectionUnitTypeID, while Field<string>
						// gives null for a DBNull Name; both run when AddRange enumerates the
						// query.
						id = temp.Field<int>("DetectionUnitTypeID"),
						text = temp.Field<string>("Name")
					};
				if (enumerable != null)
				{
					list.AddRange(enumerable);
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// LPR models, Name copied into id and text.
		/// </summary>
		[ActionName("lprmodel")]
		public object GetLprModels()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetLprModelList();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = dataTable.Rows[i]["Name"].ToString();
					list.Add(new Text_Description
					{
						id = text,
						text = text
					});
				}
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// LPR alarm types, built like the other alarm type lists with an empty-id SOLabelUnknown
		/// entry first.
		/// </summary>
		[ActionName("lpralarmtypedescription")]
		public object GetLprAlarmTypeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = "",
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SOLabelUnknown").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetLprAlarmTypeList();
			FillAlarmType(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// LPR alarm codes, built like the other alarm code lists with a null-id blank entry first.
		/// </summary>
		[ActionName("lpralarmcode")]
		public object GetLprAlarmCodeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetLprAlarmCodeList();
			FillAlarmCode(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Single fixed entry with a literal id and the Vms text from MenuResources.
		/// </summary>
		[ActionName("vmsobj")]
		public object GetVmsObject()
		{
			List<Text_Description> list = new List<Text_Description>
			{
				new Text_Description
				{
					id = "vms",
					text = HttpContext.GetGlobalResourceObject("MenuResources", "Vms").ToString()
				}
			};
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// VMS alarm types, same flow as the other alarm type lists.
		/// </summary>
		[ActionName("vmsalarmtypedescription")]
		public object GetVmsAlarmTypeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = "",
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SOLabelUnknown").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVmsAlarmTypeList();
			FillAlarmType(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// VMS alarm codes, same flow as the other alarm code lists.
		/// </summary>
		[ActionName("vmsalarmcode")]
		public object GetVmsAlarmCodeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetVmsAlarmCodeList();
			FillAlarmCode(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Single fixed entry with a literal id and the EnvironmentSensor text from MenuResources.
		/// </summary>
		[ActionName("environmentsensorobj")]
		public object GetEnvironmentSensorObject()
		{
			List<Text_Description> list = new List<Text_Description>
			{
				new Text_Description
				{
					id = "environmentsensor",
					text = HttpContext.GetGlobalResourceObject("MenuResources", "EnvironmentSensor").ToString()
				}
			};
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Environment sensor alarm types, same flow as the other alarm type lists.
		/// </summary>
		[ActionName("environmentsensoralarmtypedescription")]
		public object GetEnvironmentSensorAlarmTypeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = "",
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SOLabelUnknown").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetEnvironmentSensorAlarmTypeList();
			FillAlarmType(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Environment sensor alarm codes, same flow as the other alarm code lists.
		/// </summary>
		[ActionName("environmentsensoralarmcode")]
		public object GetEnvironmentSensorAlarmCodeDescription()
		{
			List<Text_Description> list = new List<Text_Description>();
			list.Add(new Text_Description
			{
				id = null,
				text = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString()
			});
			WS_Search wS_Search = new WS_Search();
			DataTable dataTable = wS_Search.SOGetEnvironmentSensorAlarmCodeList();
			FillAlarmCode(dataTable, list);
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Parses text laid out as year-month-day, one space, then hour:minute, building a DateTime
		/// with seconds fixed at zero. Any failure is caught and gives null: a null argument, a
		/// missing space or field, a non-numeric field, or an out-of-range value rejected by the
		/// DateTime constructor.
		/// </summary>
		private static DateTime? ConvertToDate(string sDate)
		{
			DateTime? result;
			try
			{
				// Only the first two space-separated pieces are read, and only the first two colon
				// fields of the time, so a trailing seconds field or anything after the time is
				// ignored.
				string[] array = sDate.Split(' ');
				string[] array2 = array[0].Split('-');
				string[] array3 = array[1].Split(':');
				int year = Convert.ToInt32(array2[0]);
				int month = Convert.ToInt32(array2[1]);
				int day = Convert.ToInt32(array2[2]);
				int hour = Convert.ToInt32(array3[0]);
				int minute = Convert.ToInt32(array3[1]);
                result = new DateTime(year, month, day, hour, minute, 0);
			}
			catch
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Returns one record per row that WS_Status2 reports for controller id and errorid, with
		/// no placeholder entry, so total is exactly the row count. Each record carries a generated
		/// id, progress, description, maintenance code, selection flag, user, start and expiration
		/// times, and an error flag.
		/// </summary>
		[ActionName("detectors")]
		public object GetDetectors(int id, int errorid)
		{
			List<object> list = new List<object>();
			WebDesktopApp.WS_Status.WS_Status2 wS_Status = new WebDesktopApp.WS_Status.WS_Status2();
			DataTable advancedBlockDetectorsForController = wS_Status.GetAdvancedBlockDetectorsForController(id, errorid);
			// now is read once, so every row in one response is compared against the same instant.
			DateTime now = DateTime.Now;
			if (advancedBlockDetectorsForController != null)
			{
				for (int i = 0; i < advancedBlockDetectorsForController.Rows.Count; i++)
				{
					DataRow dataRow = advancedBlockDetectorsForController.Rows[i];
					string text = "";
					string text2 = "";
					// -1 marks a missing ProgressID; a present value is parsed from its text form,
					// so a non-integer value throws FormatException.
					int num = -1;
					bool flag = false;
					if (dataRow["ProgressID"] != DBNull.Value)
					{
						num = int.Parse(dataRow["ProgressID"].ToString());
					}
					if (dataRow["MaintenanceCode"] != DBNull.Value)
					{
						text = dataRow["MaintenanceCode"].ToString().Trim();
					}
					if (dataRow["ObjectType"] != DBNull.Value)
					{
						// ObjectType goes through LocalizeDetector, which falls back to the raw
						// value when no translation exists; GetSignalGroups skips this step.
						text2 = LocalizeDetector(dataRow["ObjectType"].ToString()).Trim();
					}
					if (dataRow["Selected"] != DBNull.Value)
					{
						// Selected must hold a boxed int; only the value 1 gives true, while 0, 2
						// or DBNull leave false.
						flag = (((int)dataRow["Selected"] != 1) ? false : true);
					}
                    // The id comes from the row index, so the third row gets gen-2; it is unique
                    // only within one response and shifts if row order changes. iserror is 1 only
                    // when ExpirationTime is set and earlier than now; DBNull, or a time at or
                    // after now, gives 0.
                    list.Add(new
                        {
                            id = "gen-" + i.ToString(),
                            progressid = num,
                            description = text2,
                            maintenancecode = text,
                            selected = flag,
                            username = ((dataRow["UserName"] != DBNull.Value) ? dataRow["UserName"].ToString() : null),
                            starttime = ((dataRow["StartTime"] == DBNull.Value) ? ((DateTime?)null) : ((DateTime?)dataRow["StartTime"])),
                            expirationtime = ((dataRow["ExpirationTime"] == DBNull.Value) ? ((DateTime?)null) : ((DateTime?)dataRow["ExpirationTime"])),
                            iserror = (((dataRow["ExpirationTime"] == DBNull.Value) || !(((DateTime?)dataRow["ExpirationTime"]) < now)) ? 0 : 1)
                        });
                }
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}

		/// <summary>
		/// Looks up originalString in the Detector resource set and returns the translation,
		/// falling back to originalString when the input is empty, the translation is empty, or the
		/// lookup fails. Whether the lookup throws or returns null, making ToString throw, the
		/// catch yields an empty string and so the fallback; an ObjectType with no entry comes back
		/// unchanged.
		/// </summary>
		private string LocalizeDetector(string originalString)
		{
			string text = originalString;
			// originalString must not be null because Length is read outside the try; the only
			// caller passes a ToString result.
			if (originalString.Length <= 0)
			{
				return originalString;
			}
			try
			{
				text = HttpContext.GetGlobalResourceObject("Detector", originalString).ToString();
			}
			catch
			{
				text = "";
			}
			if (text.Length <= 0)
			{
				return originalString;
			}
			return text;
		}

		/// <summary>
		/// Same record layout and rules as GetDetectors, for signal groups, except that ObjectType
		/// is only trimmed, not translated.
		/// </summary>
		[ActionName("signalgroups")]
		public object GetSignalGroups(int id, int errorid)
		{
			List<object> list = new List<object>();
			WebDesktopApp.WS_Status.WS_Status2 wS_Status = new WebDesktopApp.WS_Status.WS_Status2();
			DataTable advancedBlockSignalGroupsForController = wS_Status.GetAdvancedBlockSignalGroupsForController(id, errorid);
			// As in GetDetectors, this single now decides iserror for every row of the response.
			DateTime now = DateTime.Now;
			if (advancedBlockSignalGroupsForController != null)
			{
				for (int i = 0; i < advancedBlockSignalGroupsForController.Rows.Count; i++)
				{
					DataRow dataRow = advancedBlockSignalGroupsForController.Rows[i];
					string text = "";
					string text2 = "";
					int num = -1;
					bool flag = false;
					if (dataRow["ProgressID"] != DBNull.Value)
					{
						num = int.Parse(dataRow["ProgressID"].ToString());
					}
					if (dataRow["MaintenanceCode"] != DBNull.Value)
					{
						text = dataRow["MaintenanceCode"].ToString().Trim();
					}
					if (dataRow["ObjectType"] != DBNull.Value)
					{
						text2 = dataRow["ObjectType"].ToString().Trim();
					}
					if (dataRow["Selected"] != DBNull.Value)
					{
						flag = (((int)dataRow["Selected"] != 1) ? false : true);
					}
                    // Records match GetDetectors field for field, including row-index ids and the
                    // expiration comparison.
                    list.Add(new
                        {
                            id = "gen-" + i.ToString(),
                            progressid = num,
                            description = text2,
                            maintenancecode = text,
                            selected = flag,
                            username = ((dataRow["UserName"] != DBNull.Value) ? dataRow["UserName"].ToString() : null),
                            starttime = ((dataRow["StartTime"] == DBNull.Value) ? ((DateTime?)null) : ((DateTime?)dataRow["StartTime"])),
                            expirationtime = ((dataRow["ExpirationTime"] == DBNull.Value) ? ((DateTime?)null) : ((DateTime?)dataRow["ExpirationTime"])),
                            iserror = (((dataRow["ExpirationTime"] == DBNull.Value) || !(((DateTime?)dataRow["ExpirationTime"]) < now)) ? 0 : 1)
                        });
                }
			}
			return new
			{
				list = list,
				total = list.Count
			};
		}
	}
}
