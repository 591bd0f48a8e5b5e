using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using SvgLibrary;

/// <summary>
/// The time-space diagram of the signal groups of a road (Controls/SVGTimeSpaceDiagram.ascx), drawn
/// by SvgLibrary.CSVGTimeSpaceDiagram. UpdateDiagram writes the SVG to ~/temp (one file per
/// session) and the control shows that file; Export converts it with Inkscape.
/// </summary>
public partial class Controls_SVGTimeSpaceDiagram : System.Web.UI.UserControl
{
    private CSVGTimeSpaceDiagram _Diagram = new CSVGTimeSpaceDiagram();

    public ArrayList Controllers
    {
        get
        {
            if (ViewState["Controllers"] == null)
                ViewState["Controllers"] = new ArrayList();
            return (ArrayList)ViewState["Controllers"];
        }
        set { ViewState["Controllers"] = value; }
    }

    /// <summary>
    /// The SVG file of the last UpdateDiagram, relative to the application root.
    /// </summary>
    public string SvgFilename
    {
        get { return ViewState["SvgFilename"] != null ? (string)ViewState["SvgFilename"] : ""; }
        set { ViewState["SvgFilename"] = value; }
    }

    public string Description
    {
        get { return _Diagram.Description; }
        set { _Diagram.Description = value; }
    }

    public int Velocity
    {
        get { return _Diagram.Velocity; }
        set { _Diagram.Velocity = value; }
    }

    public bool OnTheFlyGeneration
    {
        get { return _Diagram.OnTheFlyGeneration; }
        set { _Diagram.OnTheFlyGeneration = value; }
    }

    public bool Autostart
    {
        get { return _Diagram.AutoStart; }
        set { _Diagram.AutoStart = value; }
    }

    public DateTime StartTime
    {
        get { return _Diagram.StartTime; }
        set { _Diagram.StartTime = value; }
    }

    public DateTime EndTime
    {
        get { return _Diagram.EndTime; }
        set { _Diagram.EndTime = value; }
    }

    public void AddController(int controllerId)
    {
        Controllers.Add(controllerId);
    }

    public CSVGIntersection GetNewIntersection()
    {
        return new CSVGIntersection();
    }

    public void AddIntersection(CSVGIntersection intersection)
    {
        _Diagram.AddIntersection(intersection);
    }

    public void AddGroupToIntersection(CSVGIntersection intersection, CSVGLampGroup group, int direction)
    {
        intersection.AddGroup(group, direction);
    }

    /// <summary>
    /// Starts a new diagram; the description, velocity and times set before are kept.
    /// </summary>
    public void Clear()
    {
        CSVGTimeSpaceDiagram diagram = new CSVGTimeSpaceDiagram();
        diagram.Description = _Diagram.Description;
        diagram.Velocity = _Diagram.Velocity;
        _Diagram = diagram;
        Controllers = new ArrayList();
    }

    public void UpdateDiagram()
    {
        string filename = "~/temp/TSD" + Session.SessionID + ".svg";
        Directory.CreateDirectory(Server.MapPath("~/temp"));
        _Diagram.GenerateSVG(false).Save(Server.MapPath(filename));
        SvgFilename = filename;
    }

    /// <summary>
    /// Sends the diagram of the last UpdateDiagram as a "png" or "pdf" attachment, converted by the
    /// Inkscape program of the InkScapeExecutable setting.
    /// </summary>
    public void Export(string format)
    {
        if (format != "png" && format != "pdf")
            throw new ArgumentException("Invalid export format.", "format");
        string svgFile = Server.MapPath(SvgFilename);
        string exportFile = Path.ChangeExtension(svgFile, format);
        Process p = new Process();
        p.StartInfo.FileName = ConfigurationManager.AppSettings["InkScapeExecutable"];
        p.StartInfo.Arguments = "-f \"" + svgFile + "\" -" + (format == "pdf" ? "A" : "e") + " \"" + exportFile + "\"";
        p.Start();
        p.WaitForExit();

        Response.Clear();
        Response.ContentType = format == "pdf" ? "application/pdf" : "image/png";
        Response.AddHeader("Content-Disposition", "attachment; filename=TimeSpaceDiagram." + format);
        Response.TransmitFile(exportFile);
        Response.End();
    }
}
