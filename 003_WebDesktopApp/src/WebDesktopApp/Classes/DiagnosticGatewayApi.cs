/*
 * Fetches a DataTable from a REST gateway and optionally filters and sorts it locally.
 * GetDataFromRestService appends the function path to the stored base address, sends a blocking
 * GET, and passes the body to Deserialize. Deserialize decodes the body from Base64 and runs it
 * through BinaryFormatter, with DataTableBinder limiting which types may be loaded.
 * GetDataFiltered then applies a RowFilter and a sort through a DataView and copies the matching
 * rows into a new table with the same schema.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Net.Http;
using Newtonsoft.Json;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace WebDesktopApp.Classes
{
    public class DiagnosticGatewayApi
    {
        /// <summary>
        /// Base address of the gateway; function paths are appended to it by plain concatenation,
        /// so it must end with its own separator.
        /// </summary>
        private string urlDiagnosticGatewayApi = "";
        public DiagnosticGatewayApi(string _urlDiagnosticGatewayApi)
        {
            urlDiagnosticGatewayApi = _urlDiagnosticGatewayApi;
        }

        public DataTable GetDataFromRestService(string gridFunction, string filterAreas, string orderBy = "")
        {
            Task<HttpResponseMessage> task;
            DataTable result = new DataTable();
            using (HttpClient client = new HttpClient())
            {
                string urlApiFunction = urlDiagnosticGatewayApi + gridFunction;

                // The full function URL, query string included, becomes the base address, so the
                // GET below targets it through an empty relative path.
                client.BaseAddress = new Uri(urlApiFunction);
                client.DefaultRequestHeaders.Accept.Clear();
                task = client.GetAsync("");//send a get request and store the return value to string
                task.Wait();

                Task<String> rt = task.Result.Content.ReadAsStringAsync();
                rt.Wait();
                // Null when the body is empty; a type outside the binder's list throws
                // SerializationException out of this method.
                result = (DataTable)Deserialize(typeof(DataTable), rt.Result);  // deserialize string to object

            }
            // Apply the filter
            return GetDataFiltered(result, filterAreas, orderBy);


        }
        /// <summary>
        /// Apply a filter on datasoruce. Classic filter Sintax
        /// </summary>
        /// <param name="dtSource">Datasource</param>
        /// <param name="filterToApply">Sintax =  fieldName='valore'   usa  or o and</param>
        /// <param name="orderBy">Sort expression</param>
        /// <returns>Datasource filtered</returns>
        private DataTable GetDataFiltered(DataTable dtSource, string filterToApply, string orderBy)
        {
            // With neither a filter nor a sort, the source table is returned as it is, which may
            // be null.
            if (string.IsNullOrEmpty(filterToApply) && string.IsNullOrEmpty(orderBy)) return dtSource; // No filter to apply

            DataTable dtWithFilterApplied = null;
            DataRow dr = null;
            if (dtSource != null)
            {
                // Clone copies only the schema, so rows are added one at a time below, in the
                // view's filtered and sorted order.
                dtWithFilterApplied = dtSource.Clone();
                DataView dv = new DataView(dtSource);
                if (!string.IsNullOrEmpty(filterToApply)) dv.RowFilter = filterToApply;
                if (!string.IsNullOrEmpty(orderBy)) dv.Sort = orderBy;
                foreach (DataRowView rowViewFiltered in dv)
                {
                    dr = dtWithFilterApplied.NewRow();
                    for (int i = 0; i < dtWithFilterApplied.Columns.Count; i++)
                    {
                        dr[i] = rowViewFiltered[i];
                    }
                    dtWithFilterApplied.Rows.Add(dr);
                }
            }
            return dtWithFilterApplied;
        }

        private object Deserialize(Type type, string base64)
        {
            object result = null;
            if (string.IsNullOrEmpty(base64)) return result;
            // Drops the first and last character of the body before Base64 decoding; for example,
            // a 10-character body leaves 8 characters to decode.
            base64 = base64.Remove(0, 1);
            base64 = base64.Remove(base64.Length - 1);
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64)))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new DataTableBinder();
                // ChangeType returns the object unchanged when it already has the requested type.
                result = Convert.ChangeType(formatter.Deserialize(stream), type);
            }
            return result;
        }

        /// <summary>
        /// Restricts deserialization to the types a serialized DataTable is made of (with its RemotingVersion).
        /// </summary>
        private sealed class DataTableBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set to false, unresolvable names give null, and returning null
                // leaves the formatter to resolve the type itself.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null) return null;
                // Arrays are judged by their element type, so DataTable[] or string[] pass while
                // arrays of any other type are rejected.
                Type element = type.IsArray ? type.GetElementType() : type;
                if (element == typeof(DataTable) || element == typeof(PropertyCollection)
                    || (element.Assembly == typeof(DataTable).Assembly && element.Namespace == "System.Data.SqlTypes")
                    || element.IsPrimitive || element.IsEnum
                    || element == typeof(string) || element == typeof(decimal) || element == typeof(DateTime)
                    || element == typeof(DateTimeOffset) || element == typeof(TimeSpan) || element == typeof(Guid) || element == typeof(Version)
                    || element == typeof(object) || element == typeof(System.Collections.ArrayList)
                    || element == typeof(System.Collections.Hashtable) || element == typeof(System.Collections.BitArray))
                    return type;
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
