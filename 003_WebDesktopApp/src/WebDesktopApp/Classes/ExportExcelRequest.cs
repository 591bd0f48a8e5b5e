/*
 * Queues an Excel export request through the WS_Topology2 service. InsertRequest takes the current
 * user from the session and turns the parameter dictionary into a two-column Parameters table. It
 * sends that table with the report code name, the user ID and the column lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using WebDesktopApp.WS_Access;

//this class is used to insert the request to generate the excel

namespace WebDesktopApp.Classes
{
    public class ExportExcelRequest
    {
        public Boolean InsertRequest(ReportsCode reportCode, Dictionary<string, string> parameters, string outputColumns, string outputColumnsTranslated, string noDataImage)
        {
            try
            {
                // A missing session entry casts to null without error; the failure comes later,
                // when _iUserID is read.
                User user = (User)HttpContext.Current.Session["currentUser"];

                DataTable dtParameters = new DataTable("Parameters");
                dtParameters.Columns.Add(new DataColumn("ParameterKey", typeof(string)));
                dtParameters.Columns.Add(new DataColumn("ParameterValue", typeof(string)));

                foreach (KeyValuePair<string, string> keyValue in parameters)
                {
                    DataRow drParam = dtParameters.NewRow();
                    drParam["ParameterKey"] = keyValue.Key;
                    drParam["ParameterValue"] = keyValue.Value;
                    dtParameters.Rows.Add(drParam);
                }

                WebDesktopApp.WS_Topology.WS_Topology2 xls = new WS_Topology.WS_Topology2();

                // Returns the service's own result; any exception on the way, including one from a
                // missing session user, gives false instead.
                return xls.ExportExcelInsertRequest(reportCode.ToString(), dtParameters, user._iUserID, outputColumns, outputColumnsTranslated, noDataImage);
            }
            catch (Exception)
            {
                return false;
            }
        }
 }
}
