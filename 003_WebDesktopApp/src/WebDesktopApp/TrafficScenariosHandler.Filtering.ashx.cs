/*
 * Narrows a list of dynamically typed rows by applying an array of filters in turn, each keeping
 * only the rows that pass, so the result is the rows that satisfy every filter. Each filter's
 * Operator picks the kind of test: case-insensitive substring, numeric less-than, greater-than or
 * equality, membership in an integer list, or a true/false flag check. Its property picks the row
 * member, which is read by name through dynamic binding. A filter whose operator or property is
 * not listed leaves the rows untouched, and the method keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Xml.Xsl;
using System.Web;
using System.Data;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Net.Http;
namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    { 
        /// <summary>
        /// Row members are read through dynamic, so a row lacking the named member, or holding a
        /// type the comparison cannot bind to, fails with a runtime binder exception rather than a
        /// compile error. An empty filters array returns the input list itself.
        /// </summary>
        private List<ExpandoObject> FilterData(List<ExpandoObject> alldata, CFilter[] filters)
        {
            // Each matching branch calls ToList right away, so the next filter runs over the
            // already reduced list. The order of filters does not change which rows survive.
            foreach (CFilter filter in filters)
            {
                // Operator is matched with case-sensitive ordinal Equals, so "Like" or "LT"
                // matches no branch and that filter is skipped. The separate if blocks act as
                // alternatives, because one string can equal only one of them.
                if (filter.Operator.Equals("like"))
                {
                    switch (filter.property)
                    {
                        case "ModelName":
                            // A row is kept only if its member is non-empty and contains the
                            // filter text, ignoring case. For example, the filter "road" keeps
                            // "Main Road" because IndexOf returns 5. A null or empty member always
                            // drops the row. The string cast throws if the member holds a
                            // non-string value.
                            alldata = alldata.Where(row => (
                                        ((String.IsNullOrEmpty((String)((dynamic)row).ModelName))? false : ((String)((dynamic)row).ModelName).IndexOf(filter.value.ToString(), StringComparison.OrdinalIgnoreCase) != -1)
                                    )).ToList();
                            break;
                        case "ModelDesc":
                            alldata = alldata.Where(row => (
                                        ((String.IsNullOrEmpty((String)((dynamic)row).ModelDesc))? false : ((String)((dynamic)row).ModelDesc).IndexOf(filter.value.ToString(), StringComparison.OrdinalIgnoreCase) != -1)
                                    )).ToList();
                            break;
                        case "ModelType":
                            alldata = alldata.Where(row => (
                                        ((String.IsNullOrEmpty((String)((dynamic)row).ModelType))? false : ((String)((dynamic)row).ModelType).IndexOf(filter.value.ToString(), StringComparison.OrdinalIgnoreCase) != -1)
                                    )).ToList();
                            break;
                        case "ModelSubType":
                            alldata = alldata.Where(row => (
                                        ((String.IsNullOrEmpty((String)((dynamic)row).ModelSubType))? false : ((String)((dynamic)row).ModelSubType).IndexOf(filter.value.ToString(), StringComparison.OrdinalIgnoreCase) != -1)
                                    )).ToList();
                            break;

                        case "CentroidDesc":
                            alldata = alldata.Where(row => (
                                        ((String.IsNullOrEmpty((String)((dynamic)row).CentroidDesc))? false : ((String)((dynamic)row).CentroidDesc).IndexOf(filter.value.ToString(), StringComparison.OrdinalIgnoreCase) != -1)
                                    )).ToList();
                            break;

                        // Unlike the other substring cases, pocArcID goes through ToString rather
                        // than a string cast, so a numeric id can be matched. For example, the
                        // filter "12" keeps the id 3125.
                        case "pocArcID":
                            alldata = alldata.Where(row => (
                                        ((String.IsNullOrEmpty(((dynamic)row).pocArcID.ToString()))? false : ((dynamic)row).pocArcID.ToString().IndexOf(filter.value.ToString(), StringComparison.OrdinalIgnoreCase) != -1)
                                    )).ToList();
                            break;
                        case "pocDesc":
                            alldata = alldata.Where(row => (
                                        ((String.IsNullOrEmpty((String)((dynamic)row).pocDesc))? false : ((String)((dynamic)row).pocDesc).IndexOf(filter.value.ToString(), StringComparison.OrdinalIgnoreCase) != -1)
                                    )).ToList();
                            break;
                    }
                }
                // The filter value is parsed inside the lambda, so it is parsed once per row. If
                // the list is already empty, the parse never runs and a non-numeric value raises
                // no error.
                if (filter.Operator.Equals("lt"))
                {
                    switch (filter.property)
                    {
                        case "pocValue":
                            // The pocValue and pocPValue limits go through int.Parse, so a value
                            // such as "2.5" throws FormatException. The row member is then
                            // compared with the int through dynamic binding.
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).pocValue < int.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "pocPValue":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).pocPValue < int.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;

                        // Centroid flow limits go through double.Parse with the server's current
                        // culture, so whether "1.5" or "1,5" parses depends on that culture.
                        case "CentroidFlow":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlow < double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowD":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowD < double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowO":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowO < double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowOD":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowOD < double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                    }
                }
                // The comparison is strict, so a row equal to the limit is dropped. With a limit
                // of 10, a row holding 10 fails here and also fails the lt branch.
                if (filter.Operator.Equals("gt"))
                {
                    switch (filter.property)
                    {
                        case "pocValue":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).pocValue > int.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "pocPValue":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).pocPValue > int.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;

                        case "CentroidFlow":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlow > double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowD":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowD > double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowO":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowO > double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowOD":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowOD > double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                    }
                }
                // Equality is exact, including for doubles. The value "3.5" keeps only rows whose
                // flow is exactly 3.5, not a result that merely rounds to it.
                if (filter.Operator.Equals("eq"))
                {
                    switch (filter.property)
                    {

                        case "pocValue":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).pocValue == int.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "pocPValue":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).pocPValue == int.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;

                        // A flow computed by arithmetic may differ from the typed value in its
                        // last bits and so fail this test even when both print the same.
                        case "CentroidFlow":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlow == double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowD":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowD == double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowO":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowO == double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;
                        case "CentroidFlowOD":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidFlowOD == double.Parse(filter.value.ToString()))
                                    )).ToList();
                            break;

                    }
                }
                // The value is read either as a bracketed, comma-separated list of integers or as
                // one integer.
                if (filter.Operator.Equals("in"))
                {
                    List<int> inClause = new List<int>();
                    string inStatements = filter.value.ToString();
                    // Only the first '[' and the first ']' are used, and anything outside them is
                    // ignored.
                    if (inStatements.IndexOf("[") != -1)
                    {
                        // Line breaks inside the brackets are removed. Spaces can stay, because
                        // int.Parse accepts leading and trailing whitespace. For example, "[1,\r\n
                        // 3]" becomes "1, 3", which splits into "1" and " 3" and yields [1, 3].
                        string strArray = inStatements.Substring(inStatements.IndexOf("[") + 1, (inStatements.IndexOf("]") - inStatements.IndexOf("[")) - 1).Replace("\r", string.Empty).Replace("\n", string.Empty);
                        // Empty brackets give one empty piece, and int.Parse throws
                        // FormatException on it. A non-integer entry throws the same way.
                        inClause = strArray.Split(',').Select(int.Parse).ToList();
                    }
                    else
                    {
                        // Without brackets, the whole value must be a single integer, such as "4",
                        // which gives [4].
                        inClause.Add(int.Parse(inStatements));
                    }
                    switch (filter.property)
                    {
                        case "CentroidType":
                            // Contains receives a dynamic argument, so the List<int>.Contains(int)
                            // call is bound at runtime. The row member's runtime type must convert
                            // implicitly to int for the call to bind.
                            alldata = alldata.Where(row => inClause.Contains(((dynamic)row).CentroidType)).ToList();
                            break;
                        case "CentroidMeasure":
                            alldata = alldata.Where(row => inClause.Contains(((dynamic)row).CentroidMeasure)).ToList();
                            break;
                    }
                }
                if (filter.Operator.Equals("="))
                {
                    // filter.value is unboxed straight to bool, so a string such as "true" throws
                    // InvalidCastException. The flag becomes 1 or 0 because the rows are compared
                    // against an int, so these members are expected to hold numbers.
                    int boolValue = (((bool)filter.value == true) ? 1 : 0);
                    switch (filter.property)
                    {
                        case "ModelSelected":
                            // With the value true, only rows whose ModelSelected equals 1 remain.
                            // Any other number, such as 2, is dropped under both true and false.
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).ModelSelected == boolValue)
                                    )).ToList();
                            break;
                        case "CentroidSelected":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).CentroidSelected == boolValue)
                                    )).ToList();
                            break;
                        case "pocSelected":
                            alldata = alldata.Where(row => (
                                        (((dynamic)row).pocSelected == boolValue)
                                    )).ToList();
                            break;
                    }
                }
            }
            // This is a new list if any filter matched a branch, and otherwise the same list
            // instance the caller passed in.
            return alldata;
        }
    }
}
