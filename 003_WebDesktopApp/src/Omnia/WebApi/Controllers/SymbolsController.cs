/*
 * Returns the UI symbol definitions of a topology item as a Symbols collection, one Symbol per row
 * of the table from the topology web service. The id-less Get returns a fixed string, and Post,
 * Put and Delete do nothing.
 */
using System;
using System.Web.Http;
using System.Net.Http;
using System.Data;
using Omnia.WebApi.Models;

namespace Omnia.WebApi.Controllers
{
    public class SymbolsController : OmniaBasicController
    {
        [System.Web.Http.ActionName("index")]
        public string Get()
        {
            return "value";
        }

        [System.Web.Http.ActionName("index")]
        public Symbols Get(int id)
        {
            WebDesktopApp.WS_Topology.WS_Topology2 TopologyService = new WebDesktopApp.WS_Topology.WS_Topology2();

            DataTable dt = TopologyService.GetUISimbols(id);

            Symbols mySymbols = new Symbols();

            // A null table gives an empty collection rather than an error.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    DataRow row = dt.Rows[i];
                    // For a LinkName of "arrow.png ", trimming gives "Symbols/arrow.png",
                    // GetExtension gives ".png", and the link becomes "Symbols/arrow_style.png".
                    string link = "Symbols/" + row["LinkName"].ToString().Trim();
                    string extent = System.IO.Path.GetExtension(link);
                    link = link.Replace(extent, "") + "_style" + extent;
                    // int.Parse on a DBNull column sees an empty string and throws
                    // FormatException, and the bool casts need the Resizable and CanRotate columns
                    // to hold booleans.
                    Symbol symbol = new Symbol
                    {
                        SymbolId = int.Parse(row["SymbolID"].ToString()),
                        LinkName = link,
                        SymbolType = row["SymbolType"].ToString().Trim(),
                        Description = row["Description"].ToString().Trim(),
                        Width = int.Parse(row["Width"].ToString()),
                        Height = int.Parse(row["Height"].ToString()),
                        Resizable = (bool)row["Resizable"],
                        CanRotate = (bool)row["CanRotate"],
                        ObjectTypeID = int.Parse(row["ObjectTypeID"].ToString()),
                        ObjectDescription = row["ObjectDescription"].ToString()
                    };

                    mySymbols.Add(symbol);
                }
            }

            return mySymbols;
        }

        public void Post([FromBody]string value)
        {
        }

        public void Put(int id, [FromBody]string value)
        {
        }

        public void Delete(int id)
        {
        }
    }


}
