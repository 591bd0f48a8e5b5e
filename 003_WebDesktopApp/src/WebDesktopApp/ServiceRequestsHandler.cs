using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Data;
using System.Dynamic;
using WebDesktopApp.WS_ServiceRequest;
using Newtonsoft.Json;
using System.Web.UI;
using System.Linq.Dynamic.Core;
using HtmlAgilityPack;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class ServiceRequestsHandler : OmniaBaseHandler
    {

        private HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);

            _context = context;
            _context.Response.ContentType = "text/plain";

            string request = _context.Request["request"];
            int n_page = Convert.ToInt32(_context.Request["page"]) - 1;
            int n_limit = Convert.ToInt32(_context.Request["limit"]);  // Rows per page

            if (n_page < 0)
            {
                n_page = 0;
            }
            if (n_limit <= 0)
            {
                n_limit = 32000;
            }

            string filters = Convert.ToString(_context.Request["filters"]);
            string sorters = Convert.ToString(_context.Request["sorters"]);
            string serviceRequestGroupID = Convert.ToString(_context.Request["ServiceRequestGroupID"]);
            string businessUnitId = Convert.ToString(_context.Request["BusinessUnitId"]);
            string serviceRequestId = Convert.ToString(_context.Request["ServiceRequestId"]);

            string strResult = string.Empty;
            WS_ServiceRequest.WS_ServiceRequest ws = new WS_ServiceRequest.WS_ServiceRequest();
            switch (request)
            {
                case "Columns":
                    strResult = GetColumns(ws);
                    break;
                case "Grid":
                    strResult = GetGrid(ws, filters, n_page, n_limit, sorters, serviceRequestId);
                    break;
                case "BusinessUnits":
                    DataTable serviceRequestsBusinessUnits = ws.GetServiceRequestsBy(serviceRequestGroupID);
                    foreach (DataRow row in serviceRequestsBusinessUnits.Rows)
                    {
                        row["BusinessUnitLabel"] = Convert.ToString(HttpContext.GetGlobalResourceObject("ServiceRequests", Convert.ToString(row["BusinessUnitLabel"])));
                    }

                    List<dynamic> rawData;
                    Dictionary<string, Type> dataTypes;
                    CreateListOfRowData(serviceRequestsBusinessUnits, out rawData, out dataTypes);
                    strResult = JsonConvert.SerializeObject(rawData);
                    break;
                case "Details":
                    strResult = HTMLRenderForDetail(businessUnitId, serviceRequestId, ws);
                    break;
                case "TransformCoordinates":
                    string x = _context.Request["x"] != null ? _context.Request["x"].ToString() : null;
                    string y = _context.Request["y"]?.ToString();
                    TransformCoordinates(x, y);
                    break;
            }

            context.Response.Write(strResult);
        }

        private string GetGrid(WS_ServiceRequest.WS_ServiceRequest ws, string filters, int page, int limit, string sorters, string serviceRequestId)
        {
            int objectTypeId = -1;
            int objectId = -1;

            try
            {
                objectTypeId = Convert.ToInt32(_context.Request["objectTypeId"]);
                objectId = Convert.ToInt32(_context.Request["objectId"]);
            }
            catch
            {
                objectTypeId = -1;
                objectId = -1;
            }

            DataTable grid = ws.GetGrid(objectTypeId, objectId, serviceRequestId);
            List<dynamic> rawData;
            Dictionary<string, Type> dataTypes;
            CreateListOfRowData(grid, out rawData, out dataTypes);

            string filterWhere = prepareFilter(dataTypes, filters);

            var queryable = rawData.AsQueryable();

            if (filterWhere != string.Empty)
                queryable = queryable.Where(filterWhere);

            #region Sorters
            string sorter = GetSorter(sorters);
            if (sorter != string.Empty)
                queryable = queryable.OrderBy(sorter);
            #endregion

            #region Skip Take
            var count = queryable.Count();
            queryable = queryable.Skip(page * limit);
            queryable = queryable.Take(limit);
            #endregion
            var result = new ServiceRequestsResponse<dynamic>() { list = queryable.ToList(), Count = count };
            return JsonConvert.SerializeObject(result);
        }

        private string prepareFilter(Dictionary<string, Type> rawDataTypes, string filters)
        {
            return GetFilter(filters);
        }

        private string GetColumns(WS_ServiceRequest.WS_ServiceRequest ws)
        {
            DataTable dt = ws.GetColumns(2);
            List<Field> columns = new List<Field>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string name = dr["ParameterLabel"].ToString();
                    string text = Convert.ToString(HttpContext.GetGlobalResourceObject("ServiceRequests", dr["ParameterLabel"].ToString()));
                    string type = dr["TypeName"].ToString();

                    columns.Add(new Field { Name = name, Text = text, Type = type });
                }
            }
            return JsonConvert.SerializeObject(columns);
        }

        private void CreateListOfRowData(DataTable grid, out List<dynamic> rawData, out Dictionary<string, Type> dataTypes)
        {
            rawData = new List<dynamic>();
            dataTypes = new Dictionary<string, Type>();
            foreach (DataColumn dc in grid.Columns)
            {
                dataTypes.Add(dc.ColumnName, dc.DataType);
            }

            foreach (DataRow dataRow in grid.Rows)
            {
                IDictionary<String, Object> eo = new ExpandoObject();

                foreach (DataColumn dataColumn in grid.Columns)
                {
                    if (dataColumn.ColumnName == "ExternalDefectCategory_label")
                    {
                        eo.Add("ExternalDefectCategory_label", dataRow["ExternalDefectCategory"]);
                    }
                    else if (dataColumn.ColumnName == "ObjectTypeID")
                    {
                        eo.Add("ObjectTypeName_label", dataRow["ObjectTypeName"]);
                        eo.Add("ObjectDescription_label", dataRow["ObjectDescription"]);
                        eo.Add("AssetTag_label", dataRow["AssetTag"]);
                    }
                    else
                    {
                        eo.Add(dataColumn.ColumnName, dataRow[dataColumn.ColumnName]);
                    }
                }

                dynamic dataRecord = eo;
                rawData.Add(dataRecord);
            }
        }

        private string GetSorter(string sorters)
        {
            string orderBy = string.Empty;

            if (sorters != null && sorters != string.Empty)
            {
                IList<sorter> lstSorters = JsonConvert.DeserializeObject<IList<sorter>>(sorters);
                foreach (sorter sorter in lstSorters)
                {
                    if (sorter != lstSorters.First())
                        orderBy = orderBy + ",";

                    if (sorter.property == "StatusDate_label")
                    {
                        orderBy = orderBy + "Convert.ToDateTime(" + DynamicExpressionText.Name(sorter.property) + ") " + DynamicExpressionText.Name(sorter.direction);
                    }
                    else
                    {
                        orderBy = orderBy + "Convert.ToString(" + DynamicExpressionText.Name(sorter.property) + ") " + DynamicExpressionText.Name(sorter.direction);

                    }
                }
            }
            return orderBy;
        }

        private string GetFilter(string filters)
        {
            string where = string.Empty;

            if (filters != null && filters != string.Empty)
            {
                IList<filter> lstFilters = JsonConvert.DeserializeObject<IList<filter>>(filters);
                foreach (filter filter2 in lstFilters)
                {
                    if (lstFilters.First() != filter2)
                        where += " and ";

                    string property = DynamicExpressionText.Name(filter2.property);
                    string value = DynamicExpressionText.Literal(filter2.value);

                    if (filter2.type == "string")
                    {
                        where += "(Convert.ToString(" + property + "))";
                        where += (filter2.@operator == "like") ? ".Contains(\"" + value + "\")" : string.Empty;
                        where += (filter2.@operator == "=") ? "=\"" + value + "\"" : string.Empty;
                    }

                    if (filter2.type == "number")
                    {
                        where += "Convert.ToInt32(" + property + ")";
                        where += (filter2.@operator == "=") ? "=" + DynamicExpressionText.Number(filter2.value) : string.Empty;
                    }

                    if (filter2.type == "date" || filter2.type == "datetime")
                    {
                        where += "Convert.ToDatetime(" + property + ").Date";
                        where += (filter2.@operator == "=" || filter2.@operator == "eq") ? " = Convert.ToDatetime(\"" + value + "\").Date" : string.Empty;
                        where += (filter2.@operator == "lt") ? "< Convert.ToDatetime(\"" + value + "\").Date" : string.Empty;
                        where += (filter2.@operator == "gt") ? "> Convert.ToDatetime(\"" + value + "\").Date" : string.Empty;
                    }
                }
            }
            return where;
        }

        private string HTMLRenderForDetail(string businessUnitId, string serviceRequestId, WS_ServiceRequest.WS_ServiceRequest ws)
        {
            DataTable servieRequestData = ws.GetDetails(businessUnitId, serviceRequestId);

            DataTable columns = ws.GetColumns(1);

            StringBuilder htmlText = new StringBuilder();

            htmlText.Append(@"
        <html xmlns='http://www.w3.org/1999/xhtml'>
            <head>
            <style type='text/css'>
            html, body {
	                    margin: 0;
	                    padding: 0;
	                    font-family: Tahoma;
	                    font-size: 11px;
	                }
            html, body {
	                    scrollbar-base-color: #808080;
	                    scrollbar-arrow-color: #808080;
	                    scrollbar-3dlight-color: #FFF;
	                    scrollbar-darkshadow-color: #FFF;
	                    scrollbar-face-color: #EBE8E4;
	                    scrollbar-highlight-color: #808080;
	                    scrollbar-shadow-color: #808080;
	                    scrollbar-track-color: #EBE8E4;
	                }
             .labelcell {
	                height: 100%;
	                vertical-align: middle;
	                padding-left: 4px;
	                overflow: hidden;
	                font-family: Tahoma;
	                font-size: 11px;
	            }
            td {
	                background-color: #f9f9f9;
	                border-bottom: 1px solid #dddddd;
	                border-left: 1px solid #dddddd;
	           }
            .contentcell {
                        minheight: 20px;
	                    height: 100%;
	                    vertical-align: middle;
	                    border-right: 1px solid #dddddd;
	                    padding-left: 4px;
                        padding-right: 12px;
	                    overflow: hidden;
	                    font-family: Tahoma;
	                    font-size: 11px;
	                }
            .oneline {
	                    line-height: 20px;
	                }
            </style>
            </head>
            <body>
            <table class='propertytable' cellpadding='0' cellspacing='0' border='0' width='100%'>
		");
            foreach (DataColumn column in servieRequestData.Columns)
            {
                if (columns.Select("ParameterLabel='" + column.ColumnName + "'").Length > 0)
                {
                    string localizedcolumnName = Convert.ToString(HttpContext.GetGlobalResourceObject("ServiceRequests", Convert.ToString(column.ColumnName)));
                    string html = string.Format(@"
            	<tr>
            		<td style='width:106px'>
            			<div class='labelcell oneline' style=''>
            				{0}
            			</div>
            		</td>
            		<td class='oneline' style='width:290px;'>
            			<div class='contentcell'>
            				{1}
            			</div>
            		</td>
            	</tr>
            ", HtmlDocument.HtmlEncode(localizedcolumnName), HtmlDocument.HtmlEncode(Convert.ToString(servieRequestData.Rows[0].Field<object>(column.ColumnName))));

                    htmlText.Append(html);
                }
            }
            htmlText.Append(@"
			</table>
            </body>
            </html>
		");
            return htmlText.ToString();
        }

        private void TransformCoordinates(string sX, string sY)
        {
            try
            {
                double[] matrix = new double[2];

                ProjNet.CoordinateSystems.Transformations.ICoordinateTransformation translater = Global.GetCoordinateConverter();

                if (sX.Contains('.') || sY.Contains('.'))
                {
                    sX = sX.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    sY = sY.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
                matrix[0] = Convert.ToDouble(sX);
                matrix[1] = Convert.ToDouble(sY);

                var matrix_trans = translater.MathTransform.Transform(matrix);

                string ret = JsonConvert.SerializeObject(matrix_trans);
                _context.Response.ContentType = "application/json";
                _context.Response.Write(ret);
                global::System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            catch
            {
            }
        }
    }

    internal static class DynamicExpressionText
    {
        public static string Name(string name)
        {
            return new string((name ?? string.Empty).Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());
        }

        public static string Literal(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        public static string Number(string value)
        {
            double number;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value.Trim();

            return "\"" + Literal(value) + "\"";
        }
    }

    public class Field
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Type { get; set; }
    }

    public class ServiceRequestsResponse<T>
    {
        public List<T> list { get; set; }
        public int Count { get; set; }
    }

    public class filter
    {
        public string @operator { get; set; }
        public string value { get; set; }
        public string property { get; set; }
        public string type { get; set; }
    }

    public class sorter
    {
        public string property { get; set; }
        public string direction { get; set; }
    }
}
