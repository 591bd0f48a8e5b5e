/*
 * Builds an inline CSS style string for a parking sign display picture. The constructor picks
 * default size and text settings from the display type. GetHtmlStyle then overrides them from
 * whichever matching columns a data row supplies and formats the result as CSS.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Text;

public class ParkingSignDisplayPictureStyle {
	
    /// <summary>
    /// Set only by the constructor; it selects the defaults that SetDefaultValues restores.
    /// </summary>
    public int DisplayType { get; private set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public int FontSize { get; set; }
    public string FontFamily { get; set; }
    public string FontColor { get; set; }
    public string TextHorizontalAlign { get; set; }
    public string TextVerticalAlign { get; set; }
    public string BackgroundColor { get; set; }
    

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="displayType">display type</param>
    public ParkingSignDisplayPictureStyle(int displayType) {
        DisplayType = displayType;
        SetDefaultValues();
    }

    private void SetDefaultValues() {
        // Only type 0 gets the 46 pixel width, and every other value gets 202; all other defaults
        // are the same for both.
        if (DisplayType == 0) { //counter
            Width = 46;
            Height = 25;
            FontSize = 20;
            FontFamily = "Times New Roman";
            TextHorizontalAlign = "center";
            TextVerticalAlign = "middle";
            FontColor = "yellow";
            BackgroundColor = "black";
        } else {    //text
            Width = 202;
            Height = 25;
            FontSize = 20;
            FontFamily = "Times New Roman";
            TextHorizontalAlign = "center";
            TextVerticalAlign = "middle";
            FontColor = "yellow";
            BackgroundColor = "black";
        }
    }

    public string GetHtmlStyle(DataRow row) {
        StringBuilder sb = new StringBuilder();
        // Values read here stay on the instance. A later call whose row lacks a column therefore
        // keeps the previous row's value for it, not the default.
        try {
            // A column is used only if the table has it and this row's value is not DBNull.
            if (row.Table.Columns.Contains("Width") && !row.IsNull("Width")) {
                Width = Convert.ToInt32(row["Width"]);
            }
            if (row.Table.Columns.Contains("Height") && !row.IsNull("Height")) {
                Height = Convert.ToInt32(row["Height"]);
            }
            if (row.Table.Columns.Contains("FontSize") && !row.IsNull("FontSize")) {
                FontSize = Convert.ToInt32(row["FontSize"]);
            }
            if (row.Table.Columns.Contains("FontFamily") && !row.IsNull("FontFamily")) {
                FontFamily = row["FontFamily"].ToString().Trim();
            }
            if (row.Table.Columns.Contains("FontColor") && !row.IsNull("FontColor")) {
                FontColor = row["FontColor"].ToString().Trim();
            }
            if (row.Table.Columns.Contains("TextHorizontalAlign") && !row.IsNull("TextHorizontalAlign")) {
                TextHorizontalAlign = row["TextHorizontalAlign"].ToString().Trim();
            }
            if (row.Table.Columns.Contains("TextVerticalAlign") && !row.IsNull("TextVerticalAlign")) {
                TextVerticalAlign = row["TextVerticalAlign"].ToString().Trim();
            }
            if (row.Table.Columns.Contains("BackgroundColor") && !row.IsNull("BackgroundColor")) {
                BackgroundColor = row["BackgroundColor"].ToString().Trim();
            }
        }
        catch {
            // Any exception, such as a value that does not convert to an integer, resets every
            // property to its default, including values already read from this row.
            SetDefaultValues();
        }

        // Example: display type 0 and a row giving only Width 100 produce
        // "width:100px;height:25px;font-size:20px;font-family:Times New
        // Roman;text-align:center;vertical-align:middle;color:yellow;background-color:black;display:
        // inline-block;overflow: hidden;".
        sb.AppendFormat("width:{0}px;", Width);
        sb.AppendFormat("height:{0}px;", Height);
        sb.AppendFormat("font-size:{0}px;", FontSize);
        sb.AppendFormat("font-family:{0};", FontFamily);
        sb.AppendFormat("text-align:{0};", TextHorizontalAlign);
        sb.AppendFormat("vertical-align:{0};", TextVerticalAlign);
        sb.AppendFormat("color:{0};", FontColor);
        sb.AppendFormat("background-color:{0};", BackgroundColor);
        sb.Append("display: inline-block;overflow: hidden;");

        return sb.ToString();
    }
}
