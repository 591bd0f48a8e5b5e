/*
 * Answers a JSON request about one object's weather forecasts, chosen by the query values objectID
 * and request. After the base handler runs, the request value picks either ExistsForecast's true
 * or false answer or the nested tree built by GetLastWeatherForecasts, serialized with Json.NET.
 * GetLastWeatherForecasts gets one flat row per forecast parameter from WS_TrafficData2 and copies
 * the readable rows into WeatherForecastValues. It then groups them by forecast id into Forecast
 * objects inside one ForecastContainer.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace WebDesktopApp
{
    public class WeatherForecastHandler : OmniaBaseHandler
    {
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            context.Response.ContentType = "application/json";

            string response = string.Empty;

            string objectIDStr = context.Request["objectID"];
            int objectID = -1;
            // A missing, blank or non-integer objectID, or a missing or blank request value, ends
            // the response with an empty body, so the client gets zero bytes rather than JSON.
            if (string.IsNullOrWhiteSpace(objectIDStr) || !Int32.TryParse(objectIDStr, out objectID) ||
                context.Request["request"] == null || string.IsNullOrWhiteSpace(context.Request["request"].ToString()))
            {
                context.Response.Write(response);
                context.Response.Flush();
                context.Response.End();
                return;
            }

            // Any request value other than these two leaves response empty, which gives the same
            // empty body as invalid input. The match is case-sensitive.
            switch (context.Request["request"].ToString())
            {
                case "forecasts":
                    response = JsonConvert.SerializeObject(GetLastWeatherForecasts(objectID));
                    break;
                case "existsforecast":
                    response = JsonConvert.SerializeObject(ExistsForecast(objectID));
                    break;
            }
            context.Response.Write(response);
            context.Response.Flush();
            context.Response.End();
        }

        private bool ExistsForecast(int objectID)
        {
            WS_TrafficData.WS_TrafficData2 client = new WS_TrafficData.WS_TrafficData2();
            return client.ExistWeatherForecasts(objectID);
        }

        /// <summary>
        /// One flat row as read from the table: it carries a single parameter key and value plus
        /// the forecast id, time and period that the parameter belongs to.
        /// </summary>
        private class WeatherForecastValues
        {
            public int WeatherForecastID { get; set; }
            public System.DateTime Timestamp { get; set; }
            public string WheaterForecastPeriod { get; set; }
            public string ParameterKey { get; set; }
            public string ParameterValue { get; set; }
        }

        private class ForecastContainer
        {
            public System.DateTime Timestamp { get; set; }
            public List<Forecast> Forecasts { get; set; } = new List<Forecast>();
        }
        private class Forecast
        {
            public int WeatherForecastID { get; set; }
            public string WheaterForecastPeriod { get; set; }
            public List<ForecastValue> ForecastValues { get; set; } = new List<ForecastValue>();
        }
        private class ForecastValue
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }

        private ForecastContainer GetLastWeatherForecasts(int objectID)
        {
            ForecastContainer container = new ForecastContainer();
            WS_TrafficData.WS_TrafficData2 client = new WS_TrafficData.WS_TrafficData2();
            var dt = client.GetLastWeatherForecasts(objectID);

            // No table or no rows yields a container with the default Timestamp and an empty
            // Forecasts list, which still serializes as an object.
            if (dt == null || dt.Rows.Count == 0)
            {
                return container;
            }

            var weatherForecasts = new List<WeatherForecastValues>();
            foreach (System.Data.DataRow row in dt.Rows)
            {
                // Any exception while reading a row, such as a missing column or a Timestamp that
                // DateTime.Parse cannot read, drops just that row and the loop goes on.
                try
                {
                    WeatherForecastValues weatherForecastValues = new WeatherForecastValues();

                    int weatherForecastID = -1;
                    // Rows without a usable integer id are skipped, because the id is the grouping
                    // key below.
                    if (row["WeatherForecastID"] == DBNull.Value || !Int32.TryParse(row["WeatherForecastID"].ToString(), out weatherForecastID))
                        continue;

                    weatherForecastValues.WeatherForecastID = weatherForecastID;
                    if (row["Timestamp"] != DBNull.Value)
                    {
                        weatherForecastValues.Timestamp = DateTime.Parse(row["Timestamp"].ToString());
                    }
                    if (row["WheaterForecastPeriod"] != DBNull.Value)
                        weatherForecastValues.WheaterForecastPeriod = row["WheaterForecastPeriod"].ToString();
                    if (row["ParameterKey"] != DBNull.Value)
                    {
                        weatherForecastValues.ParameterKey = row["ParameterKey"].ToString();
                    }
                    if (row["ParameterValue"] != DBNull.Value)
                    {
                        weatherForecastValues.ParameterValue = row["ParameterValue"].ToString();
                    }
                    weatherForecasts.Add(weatherForecastValues);
                }
                catch { }
            }
            if (weatherForecasts.Count == 0)
                return container;

            // GroupBy keeps the order in which ids first appear and the row order inside each
            // group. Rows (7,temp,12), (7,wind,5), (9,temp,10) become forecast 7 with two values
            // and forecast 9 with one.
            var groupedWeatherForecasts = weatherForecasts.GroupBy(x => x.WeatherForecastID).ToList();

            foreach (var groupedWeatherForecast in groupedWeatherForecasts)
            {
                var weatherForecastId = groupedWeatherForecast.Key;
                var items = groupedWeatherForecast.ToList();
                var firstItem = items.FirstOrDefault();
                // This is set on every group, so the container ends with the timestamp of the
                // first row of the last group. Each forecast's period likewise comes from its
                // group's first row.
                container.Timestamp = firstItem.Timestamp;
                Forecast forecast = new Forecast()
                {
                    WeatherForecastID = weatherForecastId,
                    WheaterForecastPeriod = firstItem.WheaterForecastPeriod
                };
                foreach (var item in items)
                {
                    forecast.ForecastValues.Add(new ForecastValue()
                    {
                        Key = item.ParameterKey,
                        Value = item.ParameterValue
                    });
                }
                container.Forecasts.Add(forecast);
            }

            return container;
        }
    }
}
