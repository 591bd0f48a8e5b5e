/*
 * Builds a JavaScript-style list of diagram style objects from an XML configuration, and defines
 * the data shapes a diagram uses: elements with a timeline of signal states, and working counters.
 * LoadStyles reads each /styles/item node and keeps it only if its middle image exists under the
 * application's Img folder. It then emits one object literal for each kept item. DiagramElement
 * collects status samples in the order AddSignalStatus is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Xml;
using System.Web.Configuration;

namespace WebDesktopApp.Classes
{
	public class DiagramManager
	{
		#region Diagram xml
		public DiagramElement[] DiagramElements { get; set; }
		public WorkingCounter[] WorkingCounters { get; set; }
		public Note[] Notes { get; set; }
		#endregion

		public string LoadStyles(string ConfigurationFile, string physicalApplicationPath)
		{
			XmlDocument doc = new XmlDocument();
			// This is plain concatenation, so physicalApplicationPath must end with a directory
			// separator for the file checks to look inside Img.
			string path = physicalApplicationPath + @"Img\";
			string styles = "";

			try
			{
				doc.Load(ConfigurationFile);
				foreach (XmlNode node in doc.SelectNodes("/styles/item"))
				{
					string middleImageSrc = node.Attributes["middle-image"].Value.ToString().Trim();
					// The middle image is required, and an item whose middle file is missing emits
					// nothing. Top and bottom images are optional and are set to '' when their
					// file is missing.
					if (System.IO.File.Exists(path + middleImageSrc))
					{
						string topImageSrc = node.Attributes["top-image"].Value.ToString().Trim();
						string bottomImageSrc = node.Attributes["bottom-image"].Value.ToString().Trim();

						if (topImageSrc != "")
							topImageSrc = (System.IO.File.Exists(path + topImageSrc) ? topImageSrc : "");
						if (bottomImageSrc != "")
							bottomImageSrc = (System.IO.File.Exists(path + bottomImageSrc) ? bottomImageSrc : "");

						styles += "{";
						// The type and status values are written without quotes, as bare tokens.
						// The image and mode values are single-quoted, and the four image slots
						// start as null.
						styles += "type:" + node.Attributes["type"].Value.ToString().Trim() + ",";
						styles += "status:" + node.Attributes["status"].Value.ToString().Trim() + ",";
						styles += "topImageSrc:'" + topImageSrc + "',";
						styles += "middleImageSrc:'" + middleImageSrc + "',";
						styles += "bottomImageSrc:'" + bottomImageSrc + "',";
						styles += "topAndBottomMode:'" + node.Attributes["top-and-bottom-mode"].Value.ToString().Trim() + "',";
						styles += "middleMode:'" + node.Attributes["middle-mode"].Value.ToString().Trim() + "',";
						styles += "middleOnchangeImageSrc:'" + node.Attributes["middle-onchange-image"].Value.ToString().Trim() + "',";
						styles += "topImage: null,";
						styles += "middleImage: null,";
						styles += "bottomImage: null,";
						styles += "middleOnchangeImage: null";
						styles += "},";
					}
				}
				// Removes the comma after the last object, giving "{...},{...}" with no
				// surrounding brackets.
				styles = styles.Remove(styles.Length - 1);
			}
			catch (Exception ex)
			{
				// A load error, or an item missing any attribute read above, ends the loop; the
				// text built so far is returned.
				Console.Write(ex.Message);
			}

			return styles;
		}
	}

	#region Class
	public class DiagramElement
	{
		private ArrayList _SignalStates = new ArrayList();

		private string _Description;
		public string Description
		{
			get
			{
				// A null description reads as an empty string, and Tooltip falls back on that
				// value.
				if (_Description == null)
					return "";
				else
					return _Description;
			}
			set
			{
				_Description = value;
			}
		}

		private string _Tooltip;
		public string Tooltip
		{
			get
			{
				if (_Tooltip == null)
					return Description;
				else
					return _Tooltip;
			}
			set
			{
				_Tooltip = value;
			}
		}

		private int _ID;
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private int _ControllerID;
		public int ControllerID
		{
			get { return _ControllerID; }
			set { _ControllerID = value; }
		}

		private string _ElementType;
		public string ElementType
		{
			get { return _ElementType; }
			set { _ElementType = value; }
		}

		public object[] SignalStates
		{
			// Returns a new array on each call. Each entry is a Hashtable with keys "time" and
			// "status", in the order they were added.
			get { return _SignalStates.ToArray(); }
		}

		public void AddSignalStatus(System.DateTime time, int status)
		{
			Hashtable ht = new Hashtable();
			ht.Add("time", time);
			ht.Add("status", status);
			_SignalStates.Add(ht);
		}
	}

	public class WorkingCounter
	{
		public DateTime StatusTime { get; set; }
		public string Counter { get; set; }
		public int Stage { get; set; }
	}
	#endregion
}
