using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Dynamic;
using System.Data;
using Newtonsoft.Json;
using WebDesktopApp.WS_Map;
using System.Linq.Dynamic.Core;
using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    public class MapFiltersHandler : OmniaBaseHandler
    {
        private HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);

            _context = context;
            _context.Response.ContentType = "application/json";
            string request = _context.Request["request"];
            string result = string.Empty;

            switch(request)
            {
                case "grid":
                   int page = Convert.ToInt32(_context.Request["page"]) - 1;
                   int limit = Convert.ToInt32(_context.Request["limit"]);
                   string filters = _context.Request["filters"];
                   string sorters = _context.Request["sorters"];
                   result = GetGridData(filters, page, limit, sorters);
                   break;
                case "update":
                   int recordId = Convert.ToInt32(_context.Request["recordId"]);
                   bool enabled = Convert.ToBoolean(_context.Request["enabled"]);
                   result = UpdateData(recordId, enabled);
                   break;
                case "toolbar":
                   result = GetToolbarData();
                   break;
                case "status":
                   result = GetIfUserCanSeeMapFiltersButton();
                   break;
            }

            context.Response.Write(result);
        }

        private string GetGridData(string filters, int page, int limit, string sorters)
        {
            WS_Map.WS_Map map = new WS_Map.WS_Map();
            User user = (User)_context.Session["currentUser"];
            List<dynamic> rawData = CreateListOfRowData(map.GetMapFiltersByUserId(user._iUserID));

            #region Filters
            string filterWhere = GetFilter(filters);

            var queryable = rawData.AsQueryable();

            if (!string.IsNullOrWhiteSpace(filterWhere))
                queryable = queryable.Where(filterWhere);
            #endregion

            #region Sorters
            string sorter = GetSorter(sorters);
            if (!string.IsNullOrWhiteSpace(sorter))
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

        private List<dynamic> CreateListOfRowData(DataTable table)
        {
            List<dynamic> rawData = new List<dynamic>();

            foreach (DataRow dataRow in table.Rows)
            {
                IDictionary<String, Object> eo = new ExpandoObject();

                foreach(DataColumn dataColumn in table.Columns)
                    eo.Add(dataColumn.ColumnName, dataRow[dataColumn.ColumnName]);

                dynamic dataRecord = eo;
                rawData.Add(dataRecord);
            }

            return rawData;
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

                    orderBy = orderBy + "Convert.ToString(" + DynamicExpressionText.Name(sorter.property) + ") " + DynamicExpressionText.Name(sorter.direction);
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
                foreach (filter filter in lstFilters)
                {
                    if (lstFilters.First() != filter)
                        where += " and ";

                    string property = DynamicExpressionText.Name(filter.property);

                    if (filter.type == "string")
                    {
                        where += "(Convert.ToString(" + property + "))";
                        where += (filter.@operator == "like") ? ".Contains(\"" + DynamicExpressionText.Literal(filter.value) + "\",StringComparison.CurrentCultureIgnoreCase)" : string.Empty;
                        where += (filter.@operator == "=") ? "=\"" + DynamicExpressionText.Literal(filter.value) + "\"" : string.Empty;
                    }

                    if (filter.type == "number")
                    {
                        where += "Convert.ToInt32(" + property + ")";
                        where += (filter.@operator == "=") ? "=" + DynamicExpressionText.Number(filter.value) : string.Empty;
                    }

                    if (filter.type == "date")
                    {
                        where += "Convert.ToDateTime(" + property + ")";
                        where += (filter.@operator == "=") ? "=Convert.ToDateTime(\"" + DynamicExpressionText.Literal(filter.value) + "\")" : string.Empty;
                    }

                    if (filter.type == "list")
                    {
                        where += "(Convert.ToString(" + property + "))";
                        IList<string> values = JsonConvert.DeserializeObject<IList<string>>(filter.value.ToString());
                        where += " in (" + string.Join(",", values.Select(x => "\"" + DynamicExpressionText.Literal(x) + "\"")) + ")";
                    }
                }
            }
            return where;
        }

        private string UpdateData(int recordId, bool enabled)
        {
            WS_Map.WS_Map map = new WS_Map.WS_Map();
            User user = (User)_context.Session["currentUser"];

            if (enabled)
                return JsonConvert.SerializeObject(new CUpdateDataResponse()
                {
                    Response = map.AddMapFilterForUserId(recordId, user._iUserID)
                });

            return JsonConvert.SerializeObject(new CUpdateDataResponse()
            {
                Response = map.DeleteMapFilterForUserId(recordId, user._iUserID)
            });
        }

        private string GetToolbarData()
        {
            WS_Map.WS_Map map = new WS_Map.WS_Map();
            User user = (User)_context.Session["currentUser"];

            int enabled = 0;
            DataTable dt = map.GetMapFiltersByUserId(user._iUserID);

            if (dt != null && dt.Rows.Count > 0)
                enabled = dt.AsEnumerable().Where(x => x.Field<int>("Enabled") == 1).Count();

            return JsonConvert.SerializeObject(new CToolbarResponse()
            {
                Response = enabled
            });
        }

        private string GetIfUserCanSeeMapFiltersButton()
        {
            WS_Map.WS_Map map = new WS_Map.WS_Map();
            User user = (User)_context.Session["currentUser"];

            bool isValid = false;
            DataTable dt = map.GetMapFiltersByUserId(user._iUserID);

            if (dt != null && dt.Rows.Count > 0)
                isValid = true;

            return JsonConvert.SerializeObject(new CUpdateDataResponse()
            {
                Response = isValid
            });
        }

        public class CUpdateDataResponse
        {
            public bool Response;
        }

        public class CToolbarResponse
        {
            public int Response;
        }
    }
}
