/*
 * Works out which network map layers the session user may see, as a three-level tree of flags.
 * HasUserAccess learns which object types exist from the first row of the network object count
 * table and reads the session's rights. Each level-3 flag is true only when both the matching
 * right and the data exist. Each upper flag is true when any flag beneath it is, and every flag
 * also requires the NETWORK_ARCS right.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp
{
    public static class NetworkAccess
    {

        /// <summary>
        /// Holds the result of HasUserAccess: Level1 is the top gate, Level2 splits it into graph
        /// and state, and Level3 holds the individual layers.
        /// </summary>
        public class Permissions
        {
            public NetworkAccess.Level1 level1
            {
                get;
                set;
            }
            public NetworkAccess.Level2 level2
            {
                get;
                set;
            }
            public NetworkAccess.Level3 level3
            {
                get;
                set;
            }
        }

        public class Level1
        {
            public bool network
            {
                get;
                set;
            }
        }

        public class Level2
        {
            public bool graph
            {
                get;
                set;
            }
            public bool state
            {
                get;
                set;
            }
        }


        public class Level3
        {
            //Graph
            public bool  arcs
            {
                get;
                set;
            }
            public bool nodes
            {
                get;
                set;
            }
            public bool centroids
            {
                get;
                set;
            }
            //State
            public bool arcstates
            {
                get;
                set;
            }
            public bool centroidstates
            {
                get;
                set;
            }
            public bool paths
            {
                get;
                set;
            }
        }

        public static Permissions HasUserAccess(int userId)
        {
            WS_Gartatro.WS_Gartatro oWS = new WS_Gartatro.WS_Gartatro();
            DataTable oDt = oWS.GetNetworkObjectCounts();

            bool bHasArcs = false, bHasNodes = false, bHasCentroids = false, bHasPaths = false;

            // A null or empty table leaves every data flag false, which turns off all layers.
            if (oDt != null && oDt.Rows.Count > 0)
            {
                DataRow dr = oDt.Rows[0];
                // A non-null column counts as that object type being present; CONNECTORS feeds the
                // centroid flags.
                bHasArcs = dr["ARCS"] != System.DBNull.Value;
                bHasNodes = dr["NODES"] != System.DBNull.Value;
                bHasCentroids = dr["CONNECTORS"] != System.DBNull.Value;
                bHasPaths = dr["PATHS"] != System.DBNull.Value;
            }

            bool network = false;

            OmniaUserRights oUserRightsObject = OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session);
            // NETWORK_ARCS gates everything: without it every returned flag is false. With it,
            // arcs needs no further right.
            if (oUserRightsObject.UserCanAccess("NETWORK_ARCS") == true)
            {
                network = true;
            }

            Level3 l3 = new Level3()
            {
                arcs = bHasArcs && network,
                nodes = oUserRightsObject.UserCanAccess("NETWORK_NODES") && bHasNodes && network,
                centroids = oUserRightsObject.UserCanAccess("NETWORK_CENTROIDS") && bHasCentroids && network,
                arcstates = oUserRightsObject.UserCanAccess("NETWORK_STATES") && bHasArcs && network,
                centroidstates = oUserRightsObject.UserCanAccess("NETWORK_ODMATRIX_CENTROIDS") && bHasCentroids && network
            };

            //is path layer button enabled
            WS_Configuration.WS_Configuration ws = new WS_Configuration.WS_Configuration();
            DataTable dt = ws.GetSystemParameter("IsPathLayerButtonEnabled");
            var row = dt?.AsEnumerable().FirstOrDefault();
            // With no table, no row or a null value, the parameter counts as enabled; a
            // non-numeric value makes Int32.Parse throw.
            string Value = row?.Field<string>("Value") ?? "1";

            bool blPathLayerEnabled = Int32.Parse(Value) == 1;
            l3.paths = oUserRightsObject.UserCanAccess("NETWORK_PATHS") && bHasPaths && network && blPathLayerEnabled;

            // Example: with NETWORK_ARCS and NETWORK_NODES granted and only NODES present, arcs is
            // false and nodes is true. So graph and then network come out true, while state stays
            // false.
            Level2 l2 = new Level2()
            {
                graph = (l3.arcs || l3.nodes || l3.centroids) && network,
                state = (l3.arcstates || l3.centroidstates || l3.paths) && network
            };

            Level1 l1 = new Level1()
            {
                network = (l2.graph || l2.state) && network
            };

            return new Permissions()
            {
                level1 = l1,
                level2 = l2,
                level3 = l3
            };
        }
    }
}
