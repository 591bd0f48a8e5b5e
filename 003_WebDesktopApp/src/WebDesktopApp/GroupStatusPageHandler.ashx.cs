/*
 * Serves an XML list of duration events showing when the requested controllers had signal over a
 * time range. The query supplies from, to, a granularity and a pipe-separated controller list.
 * GetControllerSignalPresence is called once per controller, and each returned StatusTime becomes
 * a [start, end] interval in the gaps list. Sorted intervals that touch or overlap are merged into
 * longer bands, and each band is written as an event element. With several controllers at minute
 * granularity, GetAccuracy instead colours each minute by the share of controllers present, and
 * only neighbouring minutes of the same colour are merged.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.SessionState;
using System.Linq;

namespace WebDesktopApp
{
    public class GroupStatusPageHandler : OmniaBaseHandler
    {
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);

            context.Response.ContentType = "text/xml";
            String buffer = "";

            WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 webService = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();

            // Each bound must match yyyy-MM-dd HH:mm exactly; a missing or malformed from, to or
            // granularity value throws here before any output is written.
            DateTime from = DateTime.ParseExact(context.Request["from"], "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            DateTime to = DateTime.ParseExact(context.Request["to"], "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            // A value of 1 gives day-long bands, 2 hour-long bands and 3 minute-long bands, as the
            // end-time switches below show; the value is also passed to the web service.
            int granularity = Int32.Parse(context.Request["granularity"].ToString());
            String controllers = context.Request["controllers"];


            buffer = "<data date-time-format=\"iso8601\">";


            ArrayList gaps = new ArrayList();
            DataTable dt = new DataTable();

            // An empty controllers string still splits into one element, so it takes the
            // single-controller branch.
            int countCtrls = controllers.Split('|').Length;

            if (countCtrls > 1)
            {
                if (3 == granularity)
                {
                    // Counts, for each StatusTime, how many results contain it; with several
                    // controllers at minute granularity this count sets the colour instead of the
                    // tables being merged.
                    Dictionary<DateTime, int> dict = new Dictionary<DateTime, int>();
                    foreach (String ctrl in controllers.Split('|'))
                    {
                        DataTable res = webService.GetControllerSignalPresence(int.Parse(ctrl), from, to, 3);
                        if (null != res)
                        {
                            var dates = res.AsEnumerable().Select(c => c.Field<DateTime>("StatusTime")).ToList();
                            foreach (DateTime dt1 in dates)
                            {
                                if (dict.ContainsKey(dt1))
                                {
                                    dict[dt1]++;
                                }
                                else
                                {
                                    dict.Add(dt1, 1);
                                }
                            }
                        }
                    }

                    Dictionary<DateTime, string> myDic = new Dictionary<DateTime, string>();
                    // Ordering by date lets the merge loop compare each minute only with its
                    // predecessor. Example: with three controllers, a minute seen by two is 66
                    // percent and gets #F5E400.
                    var newDict = dict.Select(e => new { date = e.Key, accuracy = GetAccuracy(e.Value, countCtrls) }).OrderBy(x => x.date);
                    foreach (var kvp in newDict)
                    {
                        DateTime start = kvp.date;
                        DateTime end = start.AddMinutes(1);
                        gaps.Add(new DateTime[] { start, end });
                        myDic.Add(kvp.date, kvp.accuracy);
                    }

                    // Minutes join only when the next one starts at or before the previous end and
                    // both have the same colour. After a removal, i steps back so the entry now at
                    // i is compared with the grown interval. A merged band keeps the colour of its
                    // first minute, which is why prevStart is the lookup key.
                    for (int i = 1; i < gaps.Count; i++)
                    {
                        DateTime currentStart = ((DateTime[])gaps[i])[0];
                        DateTime currentEnd = ((DateTime[])gaps[i])[1];
                        DateTime prevStart = ((DateTime[])gaps[i - 1])[0];
                        DateTime prevEnd = ((DateTime[])gaps[i - 1])[1];

                        if (currentStart <= prevEnd)
                        {
                            string color1 = myDic[currentStart];
                            string color2 = myDic[prevStart];
                            if (color1 == color2)
                            {
                                ((DateTime[])gaps[i - 1])[1] = currentEnd;
                                gaps.RemoveAt(i);
                                i--;
                            }
                        }
                    }

                    // Each band's start is still a key of myDic, because merging only ever moves
                    // ends.
                    for (int i = 0; i < gaps.Count; i++)
                    {
                        buffer = buffer + @"
						<event 
								start=""" + DateTimeToString(((DateTime[])gaps[i])[0]) + @""" 
								end=""" + DateTimeToString(((DateTime[])gaps[i])[1]) + @"""
								isDuration=""true""
								color=""" + myDic[((DateTime[])gaps[i])[0]] + @"""
								tapeImage=""Img/blue_stripes.png""
								tapeRepeat=""repeat""  
								> 
						</event>";

                    }



                }
                else
                {

                    // Other granularities merge all controllers' rows into one table, so a band
                    // appears wherever any controller reported.
                    foreach (String ctrl in controllers.Split('|'))
                    {
                        DataTable res = webService.GetControllerSignalPresence(int.Parse(ctrl), from, to, granularity);
                        if (null != res)
                        {
                            dt.Merge(res);
                        }
                    }

                    dt.DefaultView.Sort = "StatusTime ASC";

                    foreach (DataRowView drv in dt.DefaultView)
                    {
                        DateTime dStart = (DateTime)drv["StatusTime"], dEnd = dStart;
                        // Granularities other than 1 and 2 leave a zero-length interval whose
                        // start equals its end.
                        switch (granularity)
                        {
                            case 1: dEnd = dStart.AddDays(1); break;
                            case 2: dEnd = dStart.AddHours(1); break;
                        }
                        gaps.Add(new DateTime[] { dStart, dEnd });
                    }

                    // Touching or overlapping intervals merge no matter which controller produced
                    // them: 10:00–11:00 followed by 11:00–12:00 becomes 10:00–12:00, since 11:00
                    // is not after the previous end. The end comes from the later interval, and i
                    // steps back so the grown interval is checked again.
                    for (int i = 1; i < gaps.Count; i++)
                    {
                        DateTime currentStart = ((DateTime[])gaps[i])[0];
                        DateTime currentEnd = ((DateTime[])gaps[i])[1];
                        DateTime prevStart = ((DateTime[])gaps[i - 1])[0];
                        DateTime prevEnd = ((DateTime[])gaps[i - 1])[1];

                        if (currentStart <= prevEnd)
                        {
                            ((DateTime[])gaps[i - 1])[1] = currentEnd;
                            gaps.RemoveAt(i);
                            i--;
                        }
                    }

                    for (int i = 0; i < gaps.Count; i++)
                    {
                        buffer = buffer + @"
						<event 
								start=""" + DateTimeToString(((DateTime[])gaps[i])[0]) + @""" 
								end=""" + DateTimeToString(((DateTime[])gaps[i])[1]) + @"""
								isDuration=""true""
								color=""#0a0""
								tapeImage=""Img/blue_stripes.png""
								tapeRepeat=""repeat""  
								> 
						</event>";
                    }
                }
            }
            else
            {

                // A single controller follows the same fetch, sort and merge path, but minute
                // granularity is handled in the switch instead of by counting.
                foreach (String ctrl in controllers.Split('|'))
                {
                    DataTable res = webService.GetControllerSignalPresence(int.Parse(ctrl), from, to, granularity);
                    if (null != res)
                    {
                        dt.Merge(res);
                    }
                }

                dt.DefaultView.Sort = "StatusTime ASC";
                
                foreach (DataRowView drv in dt.DefaultView)
                {
                    DateTime dStart = (DateTime)drv["StatusTime"], dEnd = dStart;
                    switch (granularity)
                    {
                        case 1: dEnd = dStart.AddDays(1); break;
                        case 2: dEnd = dStart.AddHours(1); break;
                        case 3: dEnd = dStart.AddMinutes(1); break;
                    }
                    gaps.Add(new DateTime[] { dStart, dEnd });
                }

                for (int i = 1; i < gaps.Count; i++)
                {
                    DateTime currentStart = ((DateTime[])gaps[i])[0];
                    DateTime currentEnd = ((DateTime[])gaps[i])[1];
                    DateTime prevStart = ((DateTime[])gaps[i - 1])[0];
                    DateTime prevEnd = ((DateTime[])gaps[i - 1])[1];

                    if (currentStart <= prevEnd)
                    {
                        ((DateTime[])gaps[i - 1])[1] = currentEnd;
                        gaps.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < gaps.Count; i++)
                {
                    buffer = buffer + @"
						<event 
								start=""" + DateTimeToString(((DateTime[])gaps[i])[0]) + @""" 
								end=""" + DateTimeToString(((DateTime[])gaps[i])[1]) + @"""
								isDuration=""true""
								color=""#0a0""
								tapeImage=""Img/blue_stripes.png""
								tapeRepeat=""repeat""  
								> 
						</event>";
                }
            }

            buffer += @"
				</data>";

            context.Response.Write(buffer);
        }


        /// <summary>
        /// Turns a count of reporting controllers into a colour using truncated integer
        /// percentages. Example with 3 controllers: 1 gives 33, so #F56600; 2 gives 66, so #F5E400;
        /// only 3 reaches 100 and #67C45C. Every branch overwrites the initial value.
        /// </summary>
        private String GetAccuracy(int value, int total)
        {
            String color = "yellow";
            int percentualValue = (value * 100) / total;

            if (percentualValue < 30)
            {
                color = "red";
            }
            else if (percentualValue < 60)
            {
                color = "#F56600";
            }
            else if (percentualValue < 100)
            {
                color = "#F5E400";

            }
            else
            {
                color = "#67C45C";
            }

            return color;
        }

        /// <summary>
        /// In a custom format the colon stands for the current culture's time separator, so
        /// cultures that use a period produce dots there. The replacement turns them back into
        /// colons for the start and end attributes.
        /// </summary>
        public String DateTimeToString(DateTime what)
        {
            String buffer = "";
            buffer = what.ToString("yyyy-MM-dd HH:mm:ss");
            buffer = buffer.Replace(".", ":");
            return buffer;
        }

        public bool IsReusable
        {
            get { return false; }
        }


        /// <summary>
        /// Sets the default view's sort expression to the column followed by DESC when sortOrder is
        /// 1, and ASC for any other value. It then returns the table that the view belongs to.
        /// </summary>
        private DataTable AlphabeticSort(DataTable dtTable, string columnKey, int sortOrder)
        {
            string strSort = "";
            string strFormat = @"{0} {1}";

            switch (sortOrder)
            {
                case 0:
                    {
                        strSort = "ASC";
                        break;
                    }
                case 1:
                    {
                        strSort = "DESC";
                        break;
                    }
                default:
                    {
                        strSort = "ASC";
                        break;
                    }
            } //switch order

            dtTable.DefaultView.Sort = String.Format(strFormat, columnKey, strSort);
            return dtTable.DefaultView.Table;
        }
    }
}
