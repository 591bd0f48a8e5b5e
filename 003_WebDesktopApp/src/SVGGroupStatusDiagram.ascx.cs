/*
 * Holds the controllers, signal, detector, input and output groups and notes for a browser-drawn
 * status diagram, and turns them into startup scripts that configure and start the client-side
 * diagram code. On the first request Page_Load clears the lists and registers styles, cycle
 * stages, the service port and script includes. UpdateDiagram and GenerateSVG then register the
 * init script that lists the controllers and groups, and set the time labels for live or playback
 * mode. The export path runs ExportSGD, which writes a temp file (decoded image, CSV or template
 * text) and hands it to ExportOrSendFile to mail or download. getCSV and getTemplate share the
 * same merge of each group's state samples into one time-sorted table with forward-filled gaps.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using CommonLibrary;
using System.Collections.Generic;
using System.Data.SqlClient;
using WebDesktopApp.WS_TrafficData;
using System.IO;
using System.Text;
using WebDesktopApp;
using System.Diagnostics;
using WebDesktopApp.Classes;
using SvgLibrary;

public partial class Controls_SVGGroupStatusDiagram : System.Web.UI.UserControl
{
	public int _diagramLength = 60;         // lunghezza di visualizzazione del diagramma in secondi

	/// <summary>
	/// Kept in a plain field rather than ViewState, so cycles added by AddWorkingCounterCycle last
	/// only for the current request; Clear replaces the list.
	/// </summary>
	private ArrayList _WorkingCounterCycles = new ArrayList();

	/// <summary>
	/// The declared order is the zoom ladder used by IncreaseMagnifierRatio and
	/// DecreaseMagnifierRatio: second, midsecond, tenthsecond.
	/// </summary>
	public enum enmManifierRation  {second, midsecond, tenthsecond};

	/// <summary>
	/// Returned by the read-only ViewBoxWidth and ViewBoxHeight properties.
	/// </summary>
	public int _ViewBoxWidth = 961;
	public int _ViewBoxHeight = 500;

	private string _Title = "";
	private string _LabelFrom = "";
	private string _LabelTo = "";

	/// <summary>
	/// Fallback for Cols when ViewState holds no value; the result is passed to initDiagram as the
	/// columns argument.
	/// </summary>
	protected int _Cols = 60;   // timeslot per riga

	/// <summary>
	/// Kept in ViewState so the list survives postbacks; the getter creates an empty list on first
	/// read, so AddController works before any set. Items must be ints, because
	/// GroupStatusDiagramInitScript enumerates them as int.
	/// </summary>
	public ArrayList Controllers
	{
		set
		{
			ViewState["Controllers"] = value;
		}
		get
		{
			if (ViewState["Controllers"] == null)
				ViewState["Controllers"] = new ArrayList();
			return (ArrayList)ViewState["Controllers"];
		}
	}

    /// <summary>
    /// Defaults to 0 when unset and is passed to initDiagram as the current controller argument.
    /// </summary>
    public int CurrentControllerID
    {
        set
        {
            ViewState["CurrentControllerID"] = value;
        }
        get
        {
            if ( ViewState["CurrentControllerID"] == null )
                ViewState["CurrentControllerID"] = 0;

            return (int)ViewState["CurrentControllerID"];
        }
    }

    public void AddController(int controllerId)
    {
        Controllers.Add(controllerId);
    }

    public string Title
    {
        set
        {
            _Title = value;
        }
        get
        {
            return _Title;
        }
    }

    public string LabelFrom
    {
        set
        {
            _LabelFrom = value;
        }
        get
        {
            return _LabelFrom;
        }
    }

    public string LabelTo
    {
        set
        {
            _LabelTo = value;
        }
        get
        {
            return _LabelTo;
        }
    }

	/// <summary>
	/// Unlike Controllers and Notes, the getter creates no default, so AddGroup needs Clear (run on
	/// first load) or the setter to have stored a list first.
	/// </summary>
	public ArrayList Groups
	{
		set
		{
			ViewState["Groups"] = value;
		}
		get
		{
			return (ArrayList)ViewState["Groups"];
		}
	}

	public void AddGroup(CSVGLampGroup group)
	{
		Groups.Add(group);
	}

	public void AddGroup(CSVGDetectorGroup group)
	{
		Groups.Add(group);
	}

	public void AddGroup(CSVGInputGroup group)
	{
		Groups.Add(group);
	}

	public void AddGroup(CSVGOutputGroup group)
	{
		Groups.Add(group);
	}

	public ArrayList Notes
	{
		set
		{
			ViewState["Notes"] = value;
		}
		get
		{
			if (ViewState["Notes"] == null)
				ViewState["Notes"] = new ArrayList();
			return (ArrayList)ViewState["Notes"];
		}
	}

	public void AddNote(CSVGNote note)
	{
		Notes.Add(note);
	}

	/// <summary>
	/// Wraps the timestamp and counter text in a CSVGWorkingCounterCycle and appends it to the
	/// per-request list.
	/// </summary>
	public void AddWorkingCounterCycle(DateTime data, string counter)
	{
		CSVGWorkingCounterCycle workingCounterCycle = new CSVGWorkingCounterCycle();
		workingCounterCycle.Data = data;
		workingCounterCycle.Counter = counter;

		_WorkingCounterCycles.Add(workingCounterCycle);
	}

	/// <summary>
	/// Unset means true, as with OnTheFlyGeneration below.
	/// </summary>
	public bool Autostart
	{
		set
		{
			ViewState["Autostart"] = value;
		}
		get
		{
			return ViewState["Autostart"] != null ? (bool)ViewState["Autostart"] : true;
		}
	}

	/// <summary>
	/// True selects live mode; UpdateDiagram writes its negation to diagram.playback and picks the
	/// label layout from it, and _btnSwitchMode_Click toggles it.
	/// </summary>
	public bool OnTheFlyGeneration
	{
		set
		{
			ViewState["OnTheFlyGeneration"] = value;
		}
		get
		{
			return ViewState["OnTheFlyGeneration"] != null ? (bool)ViewState["OnTheFlyGeneration"] : true;
		}
	}

	/// <summary>
	/// SaveAs maps this path to get the input file for the converter; unset it points to
	/// ./Img/blank.svg.
	/// </summary>
	public string SvgGroupFilename
	{
		get
		{
			return ViewState["SvgGroupFilename"] != null ? ((string)ViewState["SvgGroupFilename"]) : "./Img/blank.svg";
		}
		set
		{
			ViewState["SvgGroupFilename"] = value;
		}
	}

	public int ViewBoxWidth
	{
		get
		{
			return _ViewBoxWidth;
		}
	}

	public int ViewBoxHeight
	{
		get
		{
			return _ViewBoxHeight;
		}
	}

	/// <summary>
	/// When unset this returns the current time on every read, so two reads can differ; EndTime
	/// then falls back to that value plus one minute. Both bound the rows that getCSV and
	/// getTemplate emit.
	/// </summary>
	public DateTime StartTime
	{
		set
		{
			ViewState["StartTime"] = value;
		}
		get
		{
			return ViewState["StartTime"] != null ? (DateTime)ViewState["StartTime"] : DateTime.Now;
		}
	}

	public DateTime EndTime
	{
		set
		{
			ViewState["EndTime"] = value;
		}
		get
		{
			return ViewState["EndTime"] != null ? (DateTime)ViewState["EndTime"] : StartTime.AddMinutes(1);
		}
	}

	/// <summary>
	/// Parses the label with the current culture, the same culture UpdateDiagram uses to write it
	/// in playback mode; in live mode the label holds 00:00:00, which parses as midnight of the
	/// current date.
	/// </summary>
	public DateTime dtStartTime
	{
		get
		{
            return Convert.ToDateTime(lbStartTime.Text);                        
		}
	}

    /// <summary>
    /// Script text appended verbatim after the init script built by GroupStatusDiagramInitScript.
    /// </summary>
    public string ActionAfterLoad
	{
		get
		{
			return ViewState["ActionAfterLoad"] != null ? ((string)ViewState["ActionAfterLoad"]) : "";
		}
		set
		{
			ViewState["ActionAfterLoad"] = value;
		}
	}

	/// <summary>
	/// Gives the ClientID of the refresh button, while SwitchModeCommand gives the UniqueID of the
	/// switch button; Page_Load writes both into client script variables.
	/// </summary>
	public string RefreshCommand
	{
		get
		{
			return _btnRefreshDiagram.ClientID;
		}
	}

	public string SwitchModeCommand
	{
		get
		{
			return _btnSwitchMode.UniqueID;
		}
	}

	/// <summary>
	/// Registers the init script through GenerateSVG, then the engine globals and the playback
	/// flag, sets the time labels for the current mode, and finally calls Update on _upDiagram so
	/// the panel is rendered again with the new labels and scripts.
	/// </summary>
	public void UpdateDiagram()
	{
		GenerateSVG();

		ScriptManager.RegisterStartupScript(
			this,
			this.GetType(),
			"SVGGroupStatusDiagramEngine",
            this.GroupStatusDiagramEngineScript(),
			true);

		ScriptManager.RegisterStartupScript(
			this,
			this.GetType(),
			"PlayBack",
			"diagram.playback = " + (OnTheFlyGeneration ? "false" : "true") + ";",
			true);

		if (!OnTheFlyGeneration)
		{
			// Each time is written twice: the label in the current culture for display, and the
			// hidden field in the fixed yyyy-MM-dd HH:mm:ss form whose client id the engine script
			// hands to the page script.
			lbEndTime.Text = this.EndTime.ToString(System.Globalization.CultureInfo.CurrentCulture);
			hdEndTimeJS.Value = this.EndTime.ToString("yyyy-MM-dd HH:mm:ss");

			lbStartTime.Text = this.StartTime.ToString(System.Globalization.CultureInfo.CurrentCulture);
			hdStartTimeJS.Value = this.StartTime.ToString("yyyy-MM-dd HH:mm:ss");
			// Midpoint of the window: for StartTime 10:00:00 and EndTime 10:04:00 the span is 240
			// s, half is 120 s, so the middle label shows 10:02:00.
			DateTime date = this.StartTime.AddSeconds(this.EndTime.Subtract(this.StartTime).TotalSeconds / 2);
			lbMiddleTime.Text = date.ToString(System.Globalization.CultureInfo.CurrentCulture);
			lbEndTime.Style["display"] = "";
			lbStartTime.Style["display"] = "";
			lbMiddleTime.Style["display"] = "";
		}
		else
		{
			// Live mode has no fixed window, so labels and hidden fields get 00:00:00; small
			// dimensions also hide the header, and the middle label is hidden in both live cases.
			hdEndTimeJS.Value = lbEndTime.Text = "00:00:00";
			hdStartTimeJS.Value = lbStartTime.Text = "00:00:00";
			if (this.SmallDimensions)
			{
				lbEndTime.Style["display"] = "none";
				lbStartTime.Style["display"] = "none";
				diagramHeader.Visible = false;
			}
			else
			{
				lbEndTime.Style["display"] = "";
				lbStartTime.Style["display"] = "";
			}
			lbMiddleTime.Style["display"] = "none";
		}

		_upDiagram.Update();
	}

	private bool _Debug;

    /// <summary>
    /// Public array field; it holds whatever the hosting code assigns.
    /// </summary>
    public CommonLibrary.OmniaUIObject[] _vObjects;

	/// <summary>
	/// Plain field, not ViewState, so the hosting page must set it on every request before Load and
	/// UpdateDiagram read it.
	/// </summary>
	private bool _SmallDimensions;
	public bool SmallDimensions
	{
		get
		{
			return _SmallDimensions;
		}
		set
		{
			_SmallDimensions = value;
		}
	}

	private bool _Magnified;
	public bool Magnified
	{
		get
		{
			return _Magnified;
		}
		set
		{
			_Magnified = value;
		}
	}

	/// <summary>
	/// Stored in ViewState; defaults to second when unset.
	/// </summary>
	public enmManifierRation MagnifierRatio
	{
		get
		{
			return ViewState["MagnifierRatio"] != null ? ((enmManifierRation)ViewState["MagnifierRatio"]) : enmManifierRation.second;
		}
		set
		{
			ViewState["MagnifierRatio"] = value;
		}
	}

	/// <summary>
	/// All setup runs only on the first request; on postback the ViewState-backed lists and
	/// settings keep their values and the scripts are not registered again. Clear comes first so
	/// that Groups holds a list before any AddGroup.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			DiagramManager dm = new DiagramManager();

			Clear();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "small", "diagram.smalldimensions = " + (SmallDimensions ? "true" : "false") + ";", true);
            ScriptManager.RegisterClientScriptInclude(this, this.GetType(), "ExtUxHash", "Scripts/Ext.ux/Ext.ux.Hashtable.js");
			// Loads the styles from styles.xml and embeds them in the page as the JavaScript array
			// styles.
			ScriptManager.RegisterStartupScript(this, this.GetType(), "DiagramManagerStyles", "var styles = [" + dm.LoadStyles(Server.MapPath("./styles.xml"), Request.PhysicalApplicationPath) + "];", true);

            //Request["controllerID"] che passo nei vari NewWindowIframe od OmniaWindows contiene l'ID del controller, mentre Request["Id"] l'ID del SignalGroupDiag disegnato, quindi deve prelevare l'ID del controller da controllerID
            int controllerID = -1;
            // controllerID is preferred and Id is the fallback. A missing or non-numeric
            // controllerID throws inside the try (when Id is also missing the null read fails
            // there too), and the catch retries with Id. Example: controllerID=abc and Id=12 gives
            // 12; with both missing the value stays -1 and GetControllerCycleStages returns an
            // empty stages array.
            try
            {
                var tmpControllerID = Request["controllerID"];
                if (tmpControllerID != null)
                {
                    controllerID = Int32.Parse(tmpControllerID.ToString());
                }
                else
                {
                    tmpControllerID = Request["Id"];
                    controllerID = Int32.Parse(tmpControllerID.ToString());
                }    
            }
            catch
            {
                try
                {
                    var tmpID = Request["Id"];
                    if (tmpID != null)
                    {
                        controllerID = Int32.Parse(tmpID.ToString());
                    }
                }
                catch
                {
                }
            }

            ScriptManager.RegisterStartupScript(this, this.GetType(), "CycleStages", GetControllerCycleStages(controllerID), true);


            //ai js passo la porta del WS
            int serverWSPort;
            // TryParse leaves 0 when the setting is missing or not a number, and any value that is
            // not positive is replaced by 8082.
            Int32.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out serverWSPort);
            serverWSPort = serverWSPort > 0 ? serverWSPort : 8082;
    		var js = "var serverWSPort = " + serverWSPort.ToString() + ";";
    		ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "initial", js, true);


			ScriptManager.RegisterClientScriptInclude(this, this.GetType(), "SGD.js", "Scripts/SGD.js");
			ScriptManager.RegisterClientScriptInclude(this, this.GetType(), "DiagramManager", "Scripts/DiagramManager.js");
			ScriptManager.RegisterClientScriptInclude(this, this.GetType(), "SVGGroupStatusDiagram", "Scripts/SVGGroupStatusDiagram.js");
			// Exposes the two button ids as page globals for the client script.
			ScriptManager.RegisterStartupScript(this, this.GetType(), "SVGGroupStatusDiagramRefreshCommand", "_GroupStatusDiagramRefreshCommand = '" + RefreshCommand + "';_btnSwitchMode = '" + SwitchModeCommand + "';", true);
		}
	}

	/// <summary>
	/// A value stored in ViewState takes priority over the _Cols field.
	/// </summary>
	public int Cols
	{
		set
		{
			ViewState["Cols"] = value;
		}
		get
		{
			return ViewState["Cols"] != null ? (int)ViewState["Cols"] : _Cols;
		}
	}

	/// <summary>
	/// Only registers the init script again; labels, mode and playback flag stay as they are.
	/// </summary>
	protected void _btnRefreshDiagram_Click(object sender, EventArgs e)
	{
		GenerateSVG();
	}

	/// <summary>
	/// Flips the mode and then runs the full UpdateDiagram, so the playback flag and the time
	/// labels follow the new mode.
	/// </summary>
	protected void _btnSwitchMode_Click(object sender, EventArgs e)
	{
		OnTheFlyGeneration = !OnTheFlyGeneration;
		this.UpdateDiagram();
	}

	/// <summary>
	/// Replaces all four lists; the working counter list is the only one that is not written to
	/// ViewState.
	/// </summary>
	public void Clear()
	{
		Controllers = new ArrayList();
		Groups = new ArrayList();
		_WorkingCounterCycles = new ArrayList();
		Notes = new ArrayList();

	}

	protected void GenerateSVG()
	{
		GenerateSVG(false);
	}

	/// <summary>
	/// Registered against _upDiagram under a fixed key, so only one init script is emitted per
	/// render and it travels with the panel's partial update.
	/// </summary>
	public void GenerateSVG(bool forPrint)
	{
		ScriptManager.RegisterStartupScript(_upDiagram, this.GetType(), "initGroupStatusDiagram", GroupStatusDiagramInitScript(), true);
	}

    /// <summary>
    /// Publishes the client ids of the time labels and hidden fields, plus localized texts from the
    /// WebResources global resources, as page globals for the client script.
    /// </summary>
    protected string GroupStatusDiagramEngineScript()
    {
        return @"
			_strNoGroupSelected = '" + this.GetGlobalResourceObject("WebResources", "NoSelectedGroupLabel").ToString() + @"';
			_lbStartTime='" + lbStartTime.ClientID + @"';
			_lbEndTime='" + lbEndTime.ClientID + @"';
			_hdStartTimeJS='" + hdStartTimeJS.ClientID + @"';
			_hdEndTimeJS='" + hdEndTimeJS.ClientID + @"';
			_strWaitingForMessage = '" + this.GetGlobalResourceObject("WebResources", "WaitingForMessageLabel").ToString() + @"'
			_strMessageReceived = '" + this.GetGlobalResourceObject("WebResources", "MessageReceivedLabel").ToString() + @"'
			";
   
    }

	/// <summary>
	/// Builds two JavaScript arrays, _vControllers and _vElements, and an initDiagramScript
	/// function that passes them to initDiagram together with the lapse, Cols, the debug flag,
	/// CurrentControllerID and the diagram minutes. checkDiagramReady is called in the same script.
	/// Example: Controllers 3 and 7 give "var _vControllers = [3, 7];".
	/// </summary>
	protected string GroupStatusDiagramInitScript()
	{
		int lapseMinutes = 1;

		string nControllers = "";
		foreach (int controllerId in Controllers)
		{
			if (nControllers.Length > 0) nControllers += ", ";
			nControllers += controllerId.ToString();
		}

		string nGroups = "";
		foreach (CSVGGroupElement group in Groups)
		{
			string typeName = "";

			// A group of none of the four kinds keeps an empty type code.
			if (group is CSVGLampGroup)
				typeName = "SG";
			else if (group is CSVGDetectorGroup)
				typeName = "DT";
			else if (group is CSVGInputGroup)
				typeName = "I";
			else if (group is CSVGOutputGroup)
				typeName = "O";

			if (nGroups.Length > 0) nGroups += ", ";
			
			/* Elimina i tre puntini a ... aggiunti dal server dopo 20 caratteri a causa della lunghezza della legenda */
			string desc = group.Description;
			// A description cut to "..." is replaced by the tooltip text after its first ": ".
			// Example: tooltip "SG 4: North approach" gives "North approach"; a ": " at position 0
			// is not stripped because the check is > 0.
			if (desc.EndsWith("..."))
			{
				desc = group.Tooltip;
				if (desc.IndexOf(": ") > 0)
					desc = desc.Substring(desc.IndexOf(": ") + 2);
			}
			// Apostrophes become an HTML entity so the description cannot end the single-quoted
			// JavaScript literal early.
			desc = desc.Replace("'", "&#39;");
			
			nGroups += "{controller:" + group.Controller.ToString() + ",type:'" + typeName + "',id:" + group.ID.ToString() + ",description:'" + desc + "'}";
		}

		int diagramMinutes = 4;

		// A missing setting (int.Parse on null throws), a non-numeric one or a value outside 1..10
		// all fall back to 4 minutes.
		try
		{
			diagramMinutes = int.Parse(ConfigurationManager.AppSettings["SignalGroupDiagramMinutes"]);

			if (diagramMinutes < 1 || diagramMinutes > 10)
				diagramMinutes = 4;
			}
		catch
		{
			diagramMinutes = 4;
		}

        string vControllers = "var _vControllers = [" + nControllers + "];";
        string vElements = "var _vElements = [" + nGroups + "];";
        string checkDiagReady = @"
		var isDiagramReady = false;
		checkDiagramReady();
		function initDiagramScript(){
			initDiagram(_vControllers,_vElements," + lapseMinutes.ToString() + @" ," + Cols.ToString() + @", " + _Debug.ToString().ToLower() + ", " + CurrentControllerID.ToString() + ", " + diagramMinutes.ToString().Trim() + @");
		}";

        return vControllers + vElements + checkDiagReady + ActionAfterLoad;
	}
    

	public void ExportSGD(string format)
	{
		this.ExportSGD(format, "export." + format);
	}


	/// <summary>
	/// Merges every group's samples into a SortedList keyed by timestamp. Each value is an int
	/// array with one slot per group, in Groups order, where -1 means the group had no sample at
	/// that instant. Each SignalStates entry must be a Hashtable holding a DateTime under "time"
	/// and an int under "status". A repeated timestamp within one group overwrites the earlier
	/// status.
	/// </summary>
	public string getCSV()
	{
		//Popolare vettore
		//NB: i vettori all'interno del vettore principale devono avere una lunghezza pari agli stati dei segnali presenti.
		//i segnali vengono inseriti in questi vettori in posizione corrispondente alla posizione nel vettore dei segnali di riferimento
		SortedList vDatiExp = new SortedList();

		for (int i = 0; i < Groups.Count; i++)
		{
			ArrayList hash = ((CSVGGroupElement)Groups[i]).SignalStates;
			for (int k = 0; k < hash.Count; k++)
			{
				Hashtable z = (Hashtable)hash[k];
				DateTime timestamp = (DateTime)z["time"];
				int valoreStato = (int)z["status"];

				int[] vSignalsStatuses;

				if (vDatiExp[timestamp] == null)
				{
					//se non presente inserisco come primo valore l'identificativo, array vuoto (-1) e poi eventuale remainder
					int[] x = new int[Groups.Count];
					for (int j = 0; j < x.Length; j++)
					{
						x[j] = -1;
					}
					vDatiExp[timestamp] = x;
				}

				vSignalsStatuses = (int[])vDatiExp[timestamp];
				vSignalsStatuses[i] = valoreStato;
				vDatiExp[timestamp] = vSignalsStatuses;
			}
		}


		StringBuilder sbheader = new StringBuilder();
		// Column order is the timestamp, then a Working Counter column that every row leaves as a
		// single space, then one column per group, separated by semicolons.
		sbheader.Append("Timestamp;Working Counter;");
		for (int i = 0; i < Groups.Count; i++)
		{
			CSVGGroupElement g = (CSVGGroupElement)Groups[i];
			sbheader.Append(g.Description + ";");
		}

		StringBuilder sbdata = new StringBuilder();
		//se aggiornato, risalgo di uno
		//se rimane -1, al rapporto successivo sarà uguale all'ultimo diverso da -1
		for (int i = 0; i < vDatiExp.Count; i++)
		{
			// Rows come out in ascending time order because SortedList keeps its keys sorted.
			DateTime timestamp = (DateTime)vDatiExp.GetKey(i);
			StringBuilder sb = new StringBuilder();
			// Short date and long time follow the current culture; ".fff" appends the
			// milliseconds, e.g. "…10:00:01.250".
			sb.Append(timestamp.ToShortDateString() + " "
				      + timestamp.ToLongTimeString());
			sb.Append(timestamp.ToString(".fff"));
			sb.Append("; ;");

			int[] spacca = (int[])vDatiExp.GetByIndex(i);
			for (int y = 0; y < spacca.Length; y++)
			{
				int stato = spacca[y];
				// Forward fill: a -1 takes the previous row's value and is written back into the
				// array, so a gap spanning several rows carries the last known state forward.
				// Example: a group with 2 at t1 and no samples at t2 and t3 shows 2, 2, 2. The
				// first row keeps its -1.
				if (stato == -1 && i - 1 >= 0)
				{
					stato = ((int[])vDatiExp.GetByIndex(i - 1))[y];
					((int[])vDatiExp.GetByIndex(i))[y] = stato;
				}
				sb.Append(stato.ToString() + ";");
			}
			sb.Append(Environment.NewLine);
			// The window filter runs after the fill, so samples before StartTime still supply the
			// state for the first row inside the window.
			if (timestamp <= this.EndTime && timestamp >= this.StartTime)
				sbdata.Append(sb.ToString());
		}

		StringBuilder sburetenew = new StringBuilder(sbheader.Length + sbdata.Length+4);
		sburetenew.Append(sbheader.ToString()
							+	Environment.NewLine
							+ sbdata.ToString());

		return sburetenew.ToString();
	}

	/// <summary>
	/// Fetches the colour encodings for typeName and, when there are groups, the working counter
	/// rows of the first group's controller for the StartTime..EndTime window. It then merges the
	/// states and forward-fills them as getCSV does, and renders each row in the window through
	/// getLineTemplate, with no header line.
	/// </summary>
	public string getTemplate(string typeName, string template)
	{
		WS_TrafficData2 wscli = new WS_TrafficData2();
        DataTable dt = wscli.GetSignalGroupColorListEncoding(typeName);

		DataTable dtCycles = new DataTable();
		if (Groups.Count > 0)
		{
			int controllerID = ((CSVGGroupElement)Groups[0]).Controller;
			dtCycles = wscli.GetWorkingCounter(this.StartTime, this.EndTime, controllerID);
		}

		SortedList vDatiExp = new SortedList();

		for (int i = 0; i < Groups.Count; i++)
		{
			ArrayList hash = ((CSVGGroupElement)Groups[i]).SignalStates;
			for (int k = 0; k < hash.Count; k++)
			{
				Hashtable z = (Hashtable)hash[k];
				DateTime timestamp = (DateTime)z["time"];
				int valoreStato = (int)z["status"];

				int[] vSignalsStatuses;

				if (vDatiExp[timestamp] == null)
				{
					//se non presente inserisco come primo valore l'identificativo, array vuoto (-1) e poi eventuale remainder
					int[] x = new int[Groups.Count];
					for (int j = 0; j < x.Length; j++)
					{
						x[j] = -1;
					}
					vDatiExp[timestamp] = x;
				}

				vSignalsStatuses = (int[])vDatiExp[timestamp];
				vSignalsStatuses[i] = valoreStato;
				vDatiExp[timestamp] = vSignalsStatuses;
			}
		}

		//se aggiornato, risalgo di uno
		//se rimane -1, al rapporto successivo sarà uguale all'ultimo diverso da -1
		for (int i = 0; i < vDatiExp.Count; i++)
		{
			// Here the fill is a separate pass before rendering, so every line that
			// getLineTemplate renders sees completed state arrays.
			int[] spacca = (int[])vDatiExp.GetByIndex(i);
			for (int y = 0; y < spacca.Length; y++)
			{
				int stato = spacca[y];
				if (stato == -1 && i - 1 >= 0)
				{
					stato = ((int[])vDatiExp.GetByIndex(i - 1))[y];
					((int[])vDatiExp.GetByIndex(i))[y] = stato;
				}
			}
		}

		StringBuilder sbdata = new StringBuilder();
		for (int i = 0; i < vDatiExp.Count; i++)
		{
			DateTime timestamp = (DateTime)vDatiExp.GetKey(i);
			StringBuilder sb = new StringBuilder();
			int[] spacca = (int[])vDatiExp.GetByIndex(i);
			
			sb.Append(getLineTemplate(template, timestamp, spacca, dt, dtCycles));

			sb.Append(Environment.NewLine);
			if (timestamp <= this.EndTime && timestamp >= this.StartTime)
				sbdata.Append(sb.ToString());
		}

		StringBuilder sburetenew = new StringBuilder(sbdata.Length + 4);
		sburetenew.Append(sbdata.ToString());

		return sburetenew.ToString();
	}

	/// <summary>
	/// Alternates between copying literal text and expanding one bracketed tag through elabTag
	/// until the template is used up. When "[" is at position 0, neither branch runs and the tag is
	/// taken at once. Example: "A[det]B" gives "A", then the det expansion, then "B". Each "["
	/// needs a later "]", otherwise the tag extracted is empty.
	/// </summary>
	private string getLineTemplate(string template, DateTime time, int[] statesfortimestamp, DataTable dtColorListEncoding, DataTable dtWorkingCounter)
	{
		string line = "";

		while (template.Length > 0)
		{
			if(template.IndexOf("[")>0)
			{
				line+=template.Substring(0,template.IndexOf("["));
				template = template.Remove(0, template.IndexOf("["));
			}
			else if(template.IndexOf("[")<0)
			{
				line += template;
				template="";
			}

			if (template.Length > 0)
			{
				string subs = template.Substring(0, template.IndexOf("]")+1);
				template = template.Remove(0, template.IndexOf("]") + 1);
				line += elabTag(subs, time, statesfortimestamp, dtColorListEncoding, dtWorkingCounter);
			}
		}

		return line;
	}

	/// <summary>
	/// Drops the surrounding brackets and chooses the expansion by the tag's lower-cased prefix. A
	/// tag that matches no prefix expands to an empty string.
	/// </summary>
	private string elabTag(string tag, DateTime time, int[] statesfortimestamp, DataTable dtColorListEncoding, DataTable dtWorkingCounter)
	{
		string ret = "";

		tag = tag.Substring(1);
		tag = tag.Substring(0, tag.Length - 1);

		if (tag.ToLower().StartsWith("timestamp"))
		{
			try
			{
				// The format is everything after the first colon, so "timestamp:HH:mm:ss" formats
				// with "HH:mm:ss". A format that ToString rejects leaves the result empty.
				tag = tag.Remove(0, tag.IndexOf(":") + 1);
				ret = time.ToString(tag.Trim());
			}
			catch
			{
				//formato datetime non standard
			}
		}
		else if (tag.ToLower().StartsWith("cycle"))
		{
			// Matches the working counter row whose StatusTime equals the sample time exactly. The
			// counter is padded on the left and cut to its last three characters: 7 becomes "0007"
			// and then "007", and 1234 becomes "234". With no match the result is "tbd".
			DataRow[] r = dtWorkingCounter.Select("StatusTime = #" + time.ToString("MM/dd/yyyy HH:mm:ss.fffff").Trim() + "#");
			
			if (r.Length > 0)
			{
				string cicletimestamp = "000" + r[0]["WorkCounter"].ToString().Trim();
				cicletimestamp = cicletimestamp.Substring(cicletimestamp.Length - 3);
				ret = cicletimestamp;
			}
			else
			{
				//comparsa il timestamp nostro solo se non presente il working counter nel db
				//per i working counter ce ne dovrebbero essere di più
				ret = "tbd";
			}
		}
		else if (tag.ToLower().StartsWith("sg"))
		{
			// The text after "sg" is the separator. Each lamp group's state is looked up as a
			// SignalGroupColorID, and its EncodingColorCode is appended with the separator. A
			// state with no matching row adds nothing. Example: codes R and G with "[sg,]" give
			// "R,G," and then "R,G" after the trailing separator is removed.
			string sep = tag.Length == 2 ? "" : tag.Substring(2);
			
			for (int i = 0; i < Groups.Count; i++)
			{
				if (Groups[i] is CSVGLampGroup)
				{
					DataRow[] r = dtColorListEncoding.Select("SignalGroupColorID = " + statesfortimestamp[i].ToString().Trim());
					
					if (r.Length > 0)
						ret += r[0]["EncodingColorCode"]?.ToString() + sep;
				
				}
			}
			try
			{
				if (sep != "")
				{
					// Removes only the last separator, and only when it sits after position 0.
					if (ret.LastIndexOf(sep) > 0)
						ret = ret.Remove(ret.LastIndexOf(sep));
				}
			}
			catch
			{
				//non toccare
			}

		}
		else if (tag.ToLower().StartsWith("det"))
		{
			// The same as sg but lists raw state numbers of detector groups; the separator is the
			// text after "det".
			string sep = tag.Length == 3 ? "" : tag.Substring(3);
			
			for (int i = 0; i < Groups.Count; i++)
			{
				if (Groups[i] is CSVGDetectorGroup)
				{
					ret += statesfortimestamp[i].ToString().Trim() + sep;
				}
			}
			try
			{	
				if (sep != "")
				{
					if (ret.LastIndexOf(sep) > 0)
						ret = ret.Remove(ret.LastIndexOf(sep));
				}
			}
			catch
			{
				//non toccare
			}

		}
		else if (tag.ToLower().StartsWith("inp"))
		{
			string sep = tag.Length == 4 ? "" : tag.Substring(4);

			// The fourth character picks the layout, so the tag needs at least four characters:
			// "0" gives a flat list, and anything else groups consecutive IDs under " I<id>:".
			// Example: IDs 1, 2 and 5 with states 0, 1 and 1 and tag "inp1," give " I1:0,1,
			// I5:1,", then " I1:0,1, I5:1" after trimming.
			if (tag.Substring(3, 1) == "0")
			{
				for (int i = 0; i < Groups.Count; i++)
				{
					if (Groups[i] is CSVGInputGroup)
					{
						ret += statesfortimestamp[i].ToString().Trim() + sep;
					}
				}
			}
			else
			{
				bool first = true;
				int prevID = -1;
				
				for (int i = 0; i < Groups.Count; i++)
				{
					if (Groups[i] is CSVGInputGroup)
					{
						if (prevID != -1)
						{
							if (prevID + 1 != ((CSVGInputGroup)Groups[i]).ID)
							{
								first = true;
							}
						}
						
						if (first)
						{
							ret += " I" + ((CSVGInputGroup)Groups[i]).ID.ToString().Trim() + ":";
							first = false;
						}
						
						ret += statesfortimestamp[i].ToString().Trim() + sep;
						prevID = ((CSVGInputGroup)Groups[i]).ID;
					}
				}
			}
			try
			{	
				if (sep != "")
				{
					if (ret.LastIndexOf(sep) > 0)
						ret = ret.Remove(ret.LastIndexOf(sep));
				}
			}
			catch
			{
				//non toccare
			}
		}
		else if (tag.ToLower().StartsWith("out"))
		{
			// Mirrors the inp branch for output groups, with " O<id>:" prefixes.
			string sep = tag.Length == 4 ? "" : tag.Substring(4);

			if (tag.Substring(3, 1) == "0")
			{
				for (int i = 0; i < Groups.Count; i++)
				{
					if (Groups[i] is CSVGOutputGroup)
					{
						ret += statesfortimestamp[i].ToString().Trim() + sep;
					}
				}
			}
			else
			{
				bool first = true;
				int prevID = -1;
				
				for (int i = 0; i < Groups.Count; i++)
				{
					if (Groups[i] is CSVGOutputGroup)
					{
						if (prevID != -1)
						{
							if (prevID + 1 != ((CSVGOutputGroup)Groups[i]).ID)
							{
								first = true;
							}
						}
						
						if (first)
						{
							ret += " O" + ((CSVGOutputGroup)Groups[i]).ID.ToString().Trim() + ":";
							first = false;
						}
						
						ret += statesfortimestamp[i].ToString().Trim() + sep;
						prevID = ((CSVGOutputGroup)Groups[i]).ID;
					}
				}
			}
			try
			{	
				if (sep != "")
				{
					if (ret.LastIndexOf(sep) > 0)
						ret = ret.Remove(ret.LastIndexOf(sep));
				}
			}
			catch
			{
				//non toccare
			}
		}

		return ret;
	}

	/// <summary>
	/// Looks up the export template by TypeName, with quotes doubled for the DataTable filter
	/// expression. A missing row or a DBNull template gives "", which makes ExportSGD return
	/// without writing or sending anything.
	/// </summary>
	private string GetSignalGroupColorTemplate(string typeName)
	{
		string template = "";

		WS_TrafficData2 wscli = new WS_TrafficData2();
		DataRow[] r = wscli.GetSignalGroupColorEncoding().Select("TypeName = '" + (typeName ?? "").Replace("'", "''") + "'");
		
		if (r.Length > 0 && r[0]["Template"] != System.DBNull.Value)
		{
			template = r[0]["Template"].ToString();
		}

		return template;

	}

	public void ExportSGD(string format, string filename)
	{
		this.ExportSGD(format, filename, "");
	}

	/// <summary>
	/// The format becomes the temp file's extension, so the folder check throws for any format
	/// whose path resolves outside ./temp. The session id and a millisecond timestamp in the name
	/// keep exports from colliding.
	/// </summary>
	public void ExportSGD(string format, string filename, string base64Image)
	{
		string tempFilePath = "./temp/GD" + Session.SessionID + "_" + DateTime.Now.ToString("yyMMdd_HHmmssfff") + "." + format;

		string tempFileConPath = Server.MapPath(tempFilePath);

		if (!IsInsideFolder(Server.MapPath("./temp"), tempFileConPath))
			throw new ArgumentException("Invalid export format.", "format");

		if (format == "pdf" || format == "png")
		{
			// Drops a data-URL prefix so that only the text after "base64," is decoded.
			if (base64Image.IndexOf("base64,") >= 0)
			{
				base64Image = base64Image.Substring(base64Image.IndexOf("base64,") + 7);
			}
			byte[] bytes = Convert.FromBase64String(base64Image);
			File.WriteAllBytes(tempFileConPath, bytes);
		}
		else if (format == "csv")
		{

			StreamWriter sw = new StreamWriter(tempFileConPath);

			sw.WriteLine(this.getCSV());
			sw.Close();
		}
		else
		{
			// Any other format is treated as a template type name looked up through
			// GetSignalGroupColorTemplate.
			string template = GetSignalGroupColorTemplate(format);
			if (template != "")
			{
				StreamWriter sw = new StreamWriter(tempFileConPath);
				sw.WriteLine(this.getTemplate(format, template));
				sw.Close();
			}
			else
			{
				return;
			}
		}

		ExportOrSendFile(filename, tempFileConPath, format);
	}

	/// <summary>
	/// When the session user's export preference is MAIL and an address is set, the file is sent by
	/// mail and Session["SendMailOK"] records "1" or "0". Otherwise the file is streamed as an
	/// attachment named fileName plus "." plus format. Response.End stops the request, so nothing
	/// after this call runs on the download path.
	/// </summary>
	private void ExportOrSendFile(string fileName, string fileConPath, string format)
	{
		WebDesktopApp.WS_Access.User currUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

		if (currUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && (currUser._strEMail != null && currUser._strEMail != ""))
		{
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient client = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
			byte[] fileBytes = File.ReadAllBytes(fileConPath);

			try
			{
				client.SendMail(currUser._strEMail, fileName, "", fileName + "." + format, fileBytes);
				HttpContext.Current.Session["SendMailOK"] = "1";
			}
			catch
			{
				HttpContext.Current.Session["SendMailOK"] = "0";
			}
		}
		else
		{
			Response.Buffer = false;
			Response.Clear();
			Response.ClearContent();

			switch (format)
			{
				case "pdf":
					Response.ContentType = "application/pdf";
					break;
				
				case "png":
					Response.ContentType = "image/png";
					break;
				
				case "csv":
					Response.ContentType = "text/csv";
					break;
				
				default:
					Response.ContentType = "text/txt";
					break;
			}

			Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + "." + format);
			Response.TransmitFile(fileConPath);
			Response.End();
		}
	}

	/// <summary>
	/// Registers the init script, runs the executable configured as InkScapeExecutable on the
	/// mapped SvgGroupFilename, and waits for it to write into ./Downloads. Quotes are stripped
	/// from fn and ext so they cannot break the quoted arguments. ext "pdf" selects -A and any
	/// other ext selects -e. Example: fn "report" and ext "png" return
	/// "yyMMdd_HHmmssfff_report.png", relative to Downloads.
	/// </summary>
	public string SaveAs(string fn, string ext)
	{
		GenerateSVG(true);

		Process p = new Process();
		p.StartInfo.FileName = ConfigurationManager.AppSettings["InkScapeExecutable"];

		string safeFn = (fn ?? "").Replace("\"", "");
		string safeExt = (ext ?? "").Replace("\"", "");
		string outputFilePath = Server.MapPath(SvgGroupFilename);		
        string downloadsFileName = DateTime.Now.ToString("yyMMdd_HHmmssfff") + "_" + safeFn + "." + safeExt;
		string downloadPath = "./Downloads/" + downloadsFileName;
		string downloadFilePath = Server.MapPath(downloadPath);
		if (!IsInsideFolder(Server.MapPath("./Downloads"), downloadFilePath))
			throw new ArgumentException("Invalid file name.", "fn");
		p.StartInfo.Arguments = "-f \"" + outputFilePath + "\" -" + (ext == "pdf" ? "A" : "e") + " \"" + downloadFilePath + "\"";
		p.Start();
		p.WaitForExit();

		return downloadsFileName;
	}

	/// <summary>
	/// Both paths are normalized and the folder gets exactly one trailing separator, so a sibling
	/// such as "temp2" does not count as inside "temp". The comparison ignores case. Example:
	/// C:\app\temp\..\web.config resolves to C:\app\web.config and fails.
	/// </summary>
	private static bool IsInsideFolder(string folder, string path)
	{
		string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
		return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// At tenthsecond the switch has no case, so the ratio stays the same.
	/// </summary>
	public void IncreaseMagnifierRatio()
	{
		switch (MagnifierRatio)
		{
			case enmManifierRation.second:
				MagnifierRatio = enmManifierRation.midsecond;
				break;
			case enmManifierRation.midsecond:
				MagnifierRatio = enmManifierRation.tenthsecond;
				break;
		}
	}

	/// <summary>
	/// At second the ratio stays the same.
	/// </summary>
	public void DecreaseMagnifierRatio()
	{
		switch (MagnifierRatio)
		{
			case enmManifierRation.midsecond:
				MagnifierRatio = enmManifierRation.second;
				break;
			case enmManifierRation.tenthsecond:
				MagnifierRatio = enmManifierRation.midsecond;
				break;
		}
	}

    /// <summary>
    /// Aggiorna l'array passato alla pagina js, con gli stati agg al controller:
    /// </summary>
    /// <param name="controllerID"></param>
    private string GetControllerCycleStages(int controllerID)
    {
        // Appends one "{ id: …, code: '…' }," per row and then removes the final comma. A
        // controllerID of -1, a null table or an empty table all give "var stages = [];".
        var stages = "var stages = [";

        if (controllerID != -1)
        {
            var wscli = new WebDesktopApp.WS_TrafficData.WS_TrafficData2();
            DataTable dRes = wscli.GetControllerCycleStages(controllerID);

            if (dRes != null && dRes.Rows.Count > 0)
            {
                foreach (DataRow row in dRes.Rows)
                {

                    stages += "{ id: " + row["Stage"].ToString().Trim() + ", code: '" + row["ExternalCode"].ToString().Trim() + "' },";
                }
                stages = stages.Remove(stages.Length - 1); 
            }
        }

        stages += "];";

        return stages;
    }
}
