/*
 * Builds a JSON tree of dynamic-content categories and saves new categories and content items
 * through the WS_Gartatro web service. BuildDynamicContentTree fetches the top-level categories,
 * and GetLibraryCategoryRecursive walks down from each one. It asks the service for every node's
 * subcategories and content items, so building one tree costs two service calls per category.
 * Saving content first rewrites each {{TYPE.code...}} placeholder, swapping the code for the GUID
 * that WS_Configuration returns for it. It then threads the conditional content's GUID into the
 * left and right comparison values. LibraryCategory serves as the root, category and content-leaf
 * node alike, told apart by nodeType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using WebDesktopApp.WS_Gartatro;
using log4net;
using System.IO;
using System.Text.RegularExpressions;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp.Classes
{
	public class LibraryCategory
	{
		public int libraryCategoryId { get; set; }
		public string text { get; set; }
		public string nodeType { get; set; }
		public string Path { get; set; }
		public int MessageCount { get; set; }
		public bool leaf { get; set; }

		// contenido dinámico
		public int dynamicContentId { get; set; }
		public string dynamicContent { get; set; }
		public string dynamicContentUI { get; set; }

		public string dynamicContentConditional { get; set; }
		public string dynamicContentConditionalUI { get; set; }
		public string leftConditional { get; set; }
		public string rightConditional { get; set; }
		public string comparison { get; set; }
		public string dynamicContentGUID { get; set; }

		public LibraryCategory[] children { get; set; }
	}
	public class DynamicContentCategoryManager
	{

		public string BuildDynamicContentTree(string rootLabel)
		{
			List<LibraryCategory> root = new List<LibraryCategory>();
			using (WS_Gartatro.WS_Gartatro ws_gartatro = new WS_Gartatro.WS_Gartatro())
			{
				DataTable parent = ws_gartatro.GetAllDynamicContentCategories();
				if (parent != null)
				{
					foreach (DataRow category in parent.Rows)
					{
						root.Add(GetLibraryCategoryRecursive(category, null));
					}
				}

			}
			// The synthetic root carries id -1 and nodeType "root". A null table from the service
			// yields a root with an empty children array.
			return Newtonsoft.Json.JsonConvert.SerializeObject(new LibraryCategory() { children = root.ToArray(), text = rootLabel, nodeType = "root", libraryCategoryId = -1 });
		}

		private LibraryCategory GetLibraryCategoryRecursive(DataRow category, string path)
		{
			LibraryCategory lc = new LibraryCategory();
			lc.nodeType = "Category";
			lc.libraryCategoryId = Convert.ToInt32(category["libraryCategoryId"]);
			lc.text = Convert.ToString(category["Description"]);
			// A null path marks a top-level call, so the path starts with the category's own
			// description. Below that, the path is the parent path plus "/" plus the description,
			// for example "A/B".
			if (path == null || lc.Path == string.Empty)
			{
				lc.Path = Convert.ToString(category["Description"]);
			}
			else
			{
				lc.Path = path + "/" + Convert.ToString(category["Description"]);
			}

			List<LibraryCategory> children = new List<LibraryCategory>();

			WS_Gartatro.WS_Gartatro ws_gartatro = new WS_Gartatro.WS_Gartatro();
			// Subcategories are recursed first and content leaves are appended after them, so
			// subcategories come first in children.
			foreach (DataRow child in ws_gartatro.GetDynamicContentCategoriesChilds(lc.libraryCategoryId).Rows)
			{
				children.Add(GetLibraryCategoryRecursive(child, lc.Path));
			}

			children.AddRange(GetDynamicContent(lc.libraryCategoryId));

			// MessageCount counts categories, not content: each category adds 1, and content
			// leaves keep the default 0. A category with two childless subcategories and three
			// content items gets 1 + 1 + 1 + 0 = 3.
			lc.MessageCount = 1;
			lc.children = children.ToArray();

			if (children.Count > 0)
			{
				lc.MessageCount += children.Sum(a => a.MessageCount);
			}

			return lc;
		}

		public List<LibraryCategory> GetDynamicContent(int libraryCategoryId)
		{
			List<LibraryCategory> dynamicContent = new List<LibraryCategory>();
			WS_Gartatro.WS_Gartatro ws_gartatro = new WS_Gartatro.WS_Gartatro();
			DataTable dynamicContentTable = ws_gartatro.GetDynamicContent(libraryCategoryId);
			foreach (DataRow row in dynamicContentTable.Rows)
			{
				LibraryCategory lb = new LibraryCategory();
				// Leaves carry their parent's libraryCategoryId; dynamicContentId is what
				// identifies the item itself.
				lb.libraryCategoryId = libraryCategoryId;
				lb.dynamicContentId = Convert.ToInt32(row["dynamicContentId"]);
				lb.text = Convert.ToString(row["Description"]);
				lb.dynamicContent = Convert.ToString(row["DynamicContent"]);
				lb.dynamicContentUI = Convert.ToString(row["DynamicContentUI"]);
				lb.dynamicContentConditional = Convert.ToString(row["DynamicConditionalContent"]);
				lb.dynamicContentConditionalUI = Convert.ToString(row["DynamicConditionalContentUI"]);
				lb.leftConditional = Convert.ToString(row["LeftConditional"]);
				lb.rightConditional = Convert.ToString(row["RightConditional"]);
				lb.comparison = Convert.ToString(row["Comparison"]);
				lb.dynamicContentGUID = Convert.ToString(row["GUID"]);
				// Leaves keep children null and MessageCount 0, so they end the recursion and add
				// nothing to category counts.
				lb.leaf = true;
				lb.nodeType = "DynamicContent";
				dynamicContent.Add(lb);
			}
			return dynamicContent;
		}

		public string LibraryCategoryAdd(string description, int parentLibraryCategoryId, string rootLabel)
		{
			WS_Gartatro.WS_Gartatro ws_sistic = new WS_Gartatro.WS_Gartatro();
			ws_sistic.InsertNewContentCategory(description, parentLibraryCategoryId);
			// Returns the whole tree rebuilt after the insert, not just the new node.
			return BuildDynamicContentTree(rootLabel);
		}

		public bool InsertOrUpdateDynamicContent(string description, int libaryCategoryId, string contentTextAreaUI, int? dynamicContentId, Guid? guid, string leftValue, string comparison, string rightValue, string contentConditionalTextAreaUI)
		{
			WS_Gartatro.WS_Gartatro ws_sistic = new WS_Gartatro.WS_Gartatro();
			// The plain and conditional texts both go through the same placeholder rewrite. The
			// raw UI texts are also sent to the service unchanged, alongside the rewritten ones.
			string dynamicContent = ParseDynamicContent(contentTextAreaUI);
			string dynamicConditionalContent = ParseDynamicContent(contentConditionalTextAreaUI);
			// Only the first GUID-shaped substring of the rewritten conditional text is used. If
			// there is none, guidStr is null and InsertGuid leaves ".." as it was, because "." +
			// null + "." is "..".
			string guidStr = ExtractGUID(dynamicConditionalContent);
			string left = InsertGuid(leftValue, guidStr);
			string right = InsertGuid(rightValue, guidStr);
			ws_sistic.InsertIntoVMSDynamicContent(description, libaryCategoryId, dynamicContent, dynamicContentId, guid, contentTextAreaUI, dynamicConditionalContent, left,comparison, right, contentConditionalTextAreaUI);
			// Returns true whenever the service call returns without throwing.
			return true;
		}




		/// <summary>
		/// Splits the text into literal runs and {{...}} placeholders, rewrites only the
		/// placeholders, and joins everything back in order. For "a {{DETECTOR.D1.mesurement.x}}
		/// b", the parts are "a ", the rewritten placeholder and " b". Text without "{{" comes back
		/// unchanged.
		/// </summary>
		private string ParseDynamicContent(string dynamicContent)
		{
		

			List<string> partes = new List<string>();
			int lastEnd = 0;

			while (true)
			{
				int startPos = dynamicContent.IndexOf("{{", lastEnd);
				if (startPos < 0) break;
				int endPos = dynamicContent.IndexOf("}}", lastEnd);
				if (endPos < 0) break;

				// Moves endPos past "}}" so the extracted placeholder includes both closing
				// braces.
				endPos += 2;

				if (lastEnd < startPos)
				{
					partes.Add(dynamicContent.Substring(lastEnd, startPos - lastEnd));
				}

				partes.Add(ReplaceCodeWithGuid(dynamicContent.Substring(startPos, endPos - startPos)));

				lastEnd = endPos;
			}

			if (lastEnd < dynamicContent.Length)
			{
				partes.Add(dynamicContent.Substring(lastEnd, dynamicContent.Length - lastEnd));
			}

			return string.Join("", partes);
		}

		/// <summary>
		/// Chooses the lookup by the placeholder's prefix. For "{{DETECTOR.D12.mesurement.value}}",
		/// GetSensorKey gives "D12". If a GUID is found, the result is
		/// "{{DETECTOR.&lt;guid&gt;.mesurement.value}}".
		/// </summary>
		private string ReplaceCodeWithGuid(string dynamicContent)
		{
			KeyValuePair<string, Guid?> prova = new KeyValuePair<string, Guid?>();

			if (dynamicContent.StartsWith("{{DETECTOR"))
			{
				var SensorKeyDetector = GetSensorKey("DETECTOR", dynamicContent);
				var guidDetector = GetDetectorGuid(SensorKeyDetector);
				prova = new KeyValuePair<string, Guid?>(SensorKeyDetector, guidDetector);

			}
			else if (dynamicContent.StartsWith("{{ENVIRONMENT_SENSOR"))
			{

				var SensorKey = GetSensorKey("ENVIRONMENT_SENSOR", dynamicContent);
				var Guidenvironment = GetEnvironmentSensorGuid(SensorKey);
				prova = new KeyValuePair<string, Guid?>(SensorKey, Guidenvironment);
			}
			else if (dynamicContent.StartsWith("{{PARKING_HOUSE"))
			{

				var SensorKey = GetSensorKey("PARKING_HOUSE", dynamicContent);
				var guidParking = GetParkingHouseGuid(SensorKey);
				prova = new KeyValuePair<string, Guid?>(SensorKey, guidParking);


			}
			else if (dynamicContent.StartsWith("{{MEASUREMENT_STATION"))
			{

				var SensorKeyStation = GetSensorKey("MEASUREMENT_STATION", dynamicContent);
				var guidSensorStation = GetMeasurementStationGuid(SensorKeyStation);
				prova = new KeyValuePair<string, Guid?>(SensorKeyStation, guidSensorStation);


			}
			else if (dynamicContent.StartsWith("{{NETWORK_PATH"))
			{

				var SensorKeyStation = GetSensorKey("NETWORK_PATH", dynamicContent);
				var guidNetworkPath = GetNetworkPathGuid(SensorKeyStation);
				prova = new KeyValuePair<string, Guid?>(SensorKeyStation, guidNetworkPath);


			}

			// Key stays null when no prefix matched. An unknown prefix or a code with no GUID
			// leaves the placeholder untouched. Replace swaps every occurrence of the key inside
			// this placeholder, not just the first.
			if (prova.Key == null || !prova.Value.HasValue) return dynamicContent;
			else return dynamicContent.Replace(prova.Key, (prova.Value).ToString());
		}
		private string ExtractGUID(string str)
		{
			// Matches the 8-4-4-4-12 hexadecimal GUID form, bounded by word boundaries.
			Regex R = new Regex(@"\b[0-9a-fA-F]{8}(?:-[0-9a-fA-F]{4}){3}-[0-9a-fA-F]{12}\b");
			var m = R.Match(str);
			if (!m.Success) return null;
			return m.Value;
		}
		private string InsertGuid(string leftValue, string guid)
		{
			// Turns "X..Y" into "X.<guid>.Y", replacing every ".." in the value.
			return leftValue.Replace("..", "."+guid+".");
		}
		/// <summary>
		/// Each Get...Guid method queries WS_Configuration by code and parses the GUID column of
		/// the first row. No rows gives null, and any extra rows are ignored.
		/// </summary>
		public Guid? GetMeasurementStationGuid(string sensorKeyStation)
		{

			using (WS_Configuration.WS_Configuration ws_configuration = new WS_Configuration.WS_Configuration())
			{
				var station = ws_configuration.GetGuidFromMeasurementStationsCode(sensorKeyStation);
				if (station.Rows.Count != 0)
				{
					return new Guid(Convert.ToString(station.Rows[0]["GUID"]));
				}
			}
			return null;
		}
		
		public Guid? GetParkingHouseGuid(string sensorKeyParkingHouse)
		{
			 
			using (WS_Configuration.WS_Configuration ws_configuration = new WS_Configuration.WS_Configuration())
			{
				var guidParkingHouse = ws_configuration.GetGuidFromParkingHousesCode(sensorKeyParkingHouse);
				if (guidParkingHouse.Rows.Count != 0)
				{
					return new Guid(Convert.ToString(guidParkingHouse.Rows[0]["GUID"]));
				}
			}

			return null;
		}

		public Guid? GetDetectorGuid(string sensorKeyDetector)
		{


			using (WS_Configuration.WS_Configuration ws_configuration = new WS_Configuration.WS_Configuration())
			{
				var guidDetector = ws_configuration.GetGuidFromDetectorCode(sensorKeyDetector);
				if (guidDetector.Rows.Count != 0)
				{
					return new Guid(Convert.ToString(guidDetector.Rows[0]["GUID"]));
				}
			}

			return null;
		}

		public Guid? GetEnvironmentSensorGuid(string sensorKeyEnvironment)
		{

			using (WS_Configuration.WS_Configuration ws_configuration = new WS_Configuration.WS_Configuration())
			{
				var guidEnv = ws_configuration.GetGuidFromEnvironmentSensorCode(sensorKeyEnvironment);
				if (guidEnv.Rows.Count != 0)
				{
					return new Guid(Convert.ToString(guidEnv.Rows[0]["GUID"]));
				}
			}

			return null;
		}

		public Guid? GetNetworkPathGuid(string sensorKeyEnvironment)
		{

			using (WS_Configuration.WS_Configuration ws_configuration = new WS_Configuration.WS_Configuration())
			{
				var guidEnv = ws_configuration.GetGuidFromNetworkPathCode(sensorKeyEnvironment);
				if (guidEnv.Rows.Count != 0)
				{
					return new Guid(Convert.ToString(guidEnv.Rows[0]["GUID"]));
				}
			}

			return null;
		}
		public string GetSensorKey( string sensorType, string contentTextArea)
		{



			string parteIniziale = "{"+sensorType+".";
			string parteFinale = ".mesurement.";

			// The key is the text from just after "{TYPE." up to the first ".mesurement.". When
			// the end marker is absent, an empty key is returned.
			int startIndex = contentTextArea.IndexOf(parteIniziale) + parteIniziale.Length;
			int endIndex = contentTextArea.IndexOf(parteFinale);

			// Se non trova la stringa finale, restituisci una stringa vuota
			if (endIndex == -1)
			{
				return string.Empty;
			}

			int length = endIndex - startIndex;
			// Estrai la sottostringa
			return contentTextArea.Substring(startIndex, length);
		}


	}
}
