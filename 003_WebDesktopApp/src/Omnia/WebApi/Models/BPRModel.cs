/*
 * Response shapes for the BPR chart. BPRModel carries a title, a curve of flow and travel time
 * pairs, and a list of measured points. The two wrappers serialize their lists under the JSON
 * names CurveValues and PointValues.
 */
using System;
using System.Collections.Generic;
namespace Omnia.WebApi.Models
{
    public class CurveValues
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "CurveValues")]
        public System.Collections.Generic.List<CurveValue> _values { get; set; }

        public void Add(CurveValue value)
        {
            _values.Add(value);
        }

        public CurveValues()
        {
            // The list is created here so that Add works on a new instance without further setup.
            _values = new List<CurveValue>();
        }
    }

    public class CurveValue
    {
        public CurveValue()
        {

        }

        public double flow { get; set; }
        public double ttime { get; set; }

    }

    public class PointValues
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "PointValues")]
        public System.Collections.Generic.List<PointValue> _values { get; set; }

        public void Add(PointValue value)
        {
            _values.Add(value);
        }

        public PointValues()
        {
            _values = new List<PointValue>();
        }
    }

    public class PointValue
    {
        public PointValue()
        {

        }

        public double flow_point { get; set; }
        public double ttime_point { get; set; }

    }



    public class BPRModel
    {
        public BPRModel()
        {
        }

        public String title { get; set; }

        /// <summary>
        /// Left null unless assigned; the controller sets points and curve only when exactly one
        /// arc row is found.
        /// </summary>
        public PointValues points { get; set; }
        
        public CurveValues curve { get;set; }
    }
}
