/*
 * Reorders a list of dynamic row objects by one column chosen at run time. The handler passes in
 * the rows and the client's sort specifications. Only the first specification is read: its
 * property name picks a switch case, and its direction picks ascending or descending order. Each
 * case reads the same-named member from every row through dynamic binding and builds a new list. A
 * property name that matches no case returns the input list unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Dynamic;
using System.Web.Script.Serialization;
using System.Web.Http;
using System.Web.Http.Results;
using System.Data.SqlClient;
using System.Data;
using System.Web.Services.Description;
using System.Security.Policy;
namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {

        /// <summary>
        /// The caller must pass at least one entry in sortArray, because element 0 is read without
        /// a length check. Any later entries are ignored, so there is never a secondary sort key.
        /// LINQ's OrderBy is stable, so rows with equal keys keep their incoming relative order.
        /// </summary>
        private List<ExpandoObject> SortData(List<ExpandoObject> alldata, CSort[] sortArray)
        {
        // The property match is exact and case-sensitive. For example, "modelName" matches no
        // case, so the data is returned unsorted.
        switch(sortArray[0].property)
                            {
                                case "ModelName":
                                    // Only the exact string "ASC" gives ascending order. "asc",
                                    // "DESC", null or any other value all take the descending
                                    // branch.
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        // The key lambda returns dynamic, so keys are compared as
                                        // object with the default comparer, which needs the
                                        // runtime values to implement IComparable; nulls sort
                                        // first. For ModelName values "B", "A", "C", ascending
                                        // gives A, B, C. A row without this member makes the
                                        // dynamic access throw. Keys of mixed runtime types, such
                                        // as an int and a string, fail when they are compared.
                                        alldata = alldata.OrderBy(row => ((dynamic)row).ModelName).ToList();
                                    }
                    else
                    {
                        // Descending order only reverses the key order. For keys 3, 1, 2 the
                        // result is 3, 2, 1, and any nulls come last.
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).ModelName).ToList();
                    }
                    // Each case rebinds the local alldata to a new list, so the list object the
                    // caller passed in keeps its original order.
                    break;
                                case "ModelDesc":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).ModelDesc).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).ModelDesc).ToList();
                    }
                    break;
                                case "CentroidType":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).CentroidType).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).CentroidType).ToList();
                    }
                    break;
                                case "CentroidDesc":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).CentroidDesc).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).CentroidDesc).ToList();
                    }
                    break;
                case "CentroidMeasure":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).CentroidMeasure).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).CentroidMeasure).ToList();
                    }
                    break;
                case "CentroidFlow":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).CentroidFlow).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).CentroidFlow).ToList();
                    }
                    break;
                // The member name in each lambda is fixed in code, and the client's string only
                // selects a case. It is never used to look up a member directly, so every new
                // sortable column needs its own case here.
                case "CentroidFlowD":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).CentroidFlowD).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).CentroidFlowD).ToList();
                    }
                    break;
                case "CentroidFlowO":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).CentroidFlowO).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).CentroidFlowO).ToList();
                    }
                    break;
                case "CentroidFlowOD":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).CentroidFlowOD).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).CentroidFlowOD).ToList();
                    }
                    break;
                // These names keep the lowercase "poc" prefix, and the client must send them in
                // exactly that case to be matched.
                case "pocArcID":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).pocArcID).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).pocArcID).ToList();
                    }
                    break;
                case "pocDesc":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).pocDesc).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).pocDesc).ToList();
                    }
                    break;
                case "pocMeasure":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).pocMeasure).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).pocMeasure).ToList();
                    }
                    break;
                // As in every case, the comparison uses whatever runtime type the row stores under
                // this name. Numbers stored as strings would therefore sort as text, for example
                // "10" before "9".
                case "pocValue":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).pocValue).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).pocValue).ToList();
                    }
                    break;
                case "pocPValue":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).pocPValue).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).pocPValue).ToList();
                    }
                    break;
                case "AuthorizedID":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).AuthorizedID).ToList();
                                    }
                    else
                    {
                        alldata = alldata.OrderByDescending(row => ((dynamic)row).AuthorizedID).ToList();
                    }
                    break;
                // This is the last case. A property outside all the listed names skips sorting
                // entirely.
                case "EndReasonID":
                                    if (sortArray[0].direction == "ASC")
                                    {
                                        alldata = alldata.OrderBy(row => ((dynamic)row).EndReasonID).ToList();

                                    }
                                    else
                                    {
                                        alldata = alldata.OrderByDescending(row => ((dynamic)row).EndReasonID).ToList();
                                    }
                                    break;
                    }
            // Returns either the newly sorted list or, when no case matched, the same list object
            // that was passed in.
            return alldata;
        }
    }
}
