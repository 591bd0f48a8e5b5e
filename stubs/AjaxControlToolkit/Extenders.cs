// Stand-in for AjaxControlToolkit's extenders: each writes a small script that gives the target
// input (TargetControlID) its behaviour in the browser.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        protected string TargetClientID
        {
            get
            {
                Control target = NamingContainer.FindControl(TargetControlID);
                return target != null ? target.ClientID : TargetControlID;
            }
        }

        protected abstract string Script { get; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<script type=\"text/javascript\">(function(){var e=document.getElementById('" + TargetClientID + "');if(e){" + Script + "}})();</script>");
        }
    }

    [Flags]
    public enum FilterTypes
    {
        Custom = 1,
        Numbers = 2,
        UppercaseLetters = 4,
        LowercaseLetters = 8
    }

    /// <summary>
    /// Lets only the characters of FilterType and ValidChars be typed into the target text box.
    /// </summary>
    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;
        public string ValidChars { get; set; } = "";

        protected override string Script
        {
            get
            {
                string chars = ValidChars
                    + ((FilterType & FilterTypes.Numbers) != 0 ? "0123456789" : "")
                    + ((FilterType & FilterTypes.UppercaseLetters) != 0 ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "")
                    + ((FilterType & FilterTypes.LowercaseLetters) != 0 ? "abcdefghijklmnopqrstuvwxyz" : "");
                return "var c=" + HttpUtility.JavaScriptStringEncode(chars, true) + ";e.onkeypress=function(ev){ev=ev||window.event;var k=ev.charCode||ev.keyCode;return k<32||c.indexOf(String.fromCharCode(k))>=0;};";
            }
        }
    }

    /// <summary>
    /// Turns the target text box into a slider between Minimum and Maximum.
    /// </summary>
    public class SliderExtender : ExtenderControlBase
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 100;

        protected override string Script
        {
            get
            {
                return "e.type='range';e.min=" + Minimum.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";e.max=" + Maximum.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";";
            }
        }
    }
}
