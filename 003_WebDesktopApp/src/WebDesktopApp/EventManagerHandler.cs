using System;
using System.Web;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using System.Collections.Generic;
using TrafficEventManagerClient;
using CommonLibrary;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using System.Net.Http;
using System.Net.Http.Headers;
using TrafficEventManagerClient.Dto;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for EventManagerHandler
    /// </summary>
    public partial class EventManagerHandler : OmniaBaseHandler
    {
        #region "Private"

        /// <summary>
        /// Get sorting object
        /// </summary>
        private List<Sorter> GetSortConditions(string stringSort)
        {
            // A null sort string yields an empty list, so callers always get a list, never null.
            var conditions = new List<Sorter>();

            // Empty check
            if (stringSort != null)
            {
                // The client can send several sort arrays back to back. Merging "],[" into ","
                // turns them into one JSON array, e.g. [{"property":"a"}],[{"property":"b"}]
                // becomes [{"property":"a"},{"property":"b"}].
                var sortObject = JsonConvert.DeserializeObject<List<dynamic>>(stringSort.Replace("],[", ","));

                // Create conditions
                for (int i = 0; i < sortObject.Count; i++)
                {
                    // Add if not exists yet
                    if (conditions.Where(p => p.Field == sortObject[i]["property"].Value).ToList().Count() == 0)
                    {
                        // Create a new condition object
                        var item = new Sorter();
                        var field = (string)sortObject[i]["property"].Value;

                        // The direction match is case-sensitive. Any value other than "ASC" or
                        // "DESC" leaves Op at its default, ASC.
                        var op = (string)sortObject[i]["direction"].Value;
                        if (op.Equals("ASC")) item.Op = Sorter.OperationEnum.ASC;
                        if (op.Equals("DESC")) item.Op = Sorter.OperationEnum.DESC;

                        item.Field = field;

                        // An empty property name is dropped. The list keeps the request order,
                        // which sets the sort priority.
                        if (!field.Equals("")) conditions.Add(item);
                    }
                }
            }

            return conditions;
        }

        #endregion

        #region "Obj"

        /// <summary>
        /// Json.NET serializes the property names exactly as written, so the client reads "list"
        /// and "Count".
        /// </summary>
        public class EventManagerResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Sorter object, used for sorting
        /// </summary>
        public class Sorter
        {
            /// <summary>
            /// Field
            /// </summary>
            public string Field { get; set; }
            /// <summary>
            /// Operation
            /// </summary>
            public OperationEnum Op { get; set; }
            /// <summary>
            /// Enum for sort operation
            /// </summary>
            public enum OperationEnum
            {
                /// <summary>
                /// ASC is value 0, which makes it the default for a new Sorter.
                /// </summary>
                ASC,
                DESC
            }
        }

        /// <summary>
        /// Value is dynamic, so its runtime type comes from the incoming payload and must suit Op
        /// and FieldContentType.
        /// </summary>
        public class Filter
        {
            /// <summary>
            /// Field
            /// </summary>
            public string Field { get; set; }
            /// <summary>
            /// Field content type
            /// </summary>
            public FieldType FieldContentType { get; set; }
            /// <summary>
            /// Operation
            /// </summary>
            public OperationEnum Op { get; set; }
            /// <summary>
            /// Value
            /// </summary>
            public dynamic Value { get; set; }
            /// <summary>
            /// Enum for field type
            /// </summary>
            public enum FieldType
            {
                /// <summary>
                /// Numbering starts at 1, so a default FieldType of 0 matches no named member.
                /// </summary>
                Text = 1,
                Numeric = 2,
                DateTime = 3
            }
            /// <summary>
            /// Enum for filter operation
            /// </summary>
            public enum OperationEnum
            {
                /// <summary>
                /// CONTAINS is value 0, which makes it the default for a new Filter.
                /// </summary>
                CONTAINS,
                EQUALS,
                BEFORE,
                AFTER,
                IN
            }
        }
        #endregion
    }
}
