/*
 * Returns a JSONP menu tree: a fixed root with one "controllers" group whose children are the zone
 * areas visible to a user, fetched from the access web service. The tree is built recursively from
 * the flat area table. It starts at the row with AreaID 0 and follows parentAreaID links. The
 * serialized result is wrapped in the request's callback name.
 */
using System.Linq;
using System.Web;
using System.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace WebDesktopApp
{
    public class Mobile : OmniaBaseHandler
    {
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            context.Response.ContentType = "text/javascript";

            // The JSON is wrapped as callback(...) for JSONP; a missing callback leaves just the
            // parenthesised JSON.
            string callback = context.Request["callback"];

            string json = "";

            JObject obj = new JObject();
            obj.Add("id", "");
            obj.Add("itext", ".");
            obj.Add("view", "menu");

            JArray objResult = new JArray();
            JObject jsonGrp = new JObject();
            jsonGrp.Add("id", "controllers");
            jsonGrp.Add("view", "controllers");
            jsonGrp.Add("title", "Intersection controllers");
            jsonGrp.Add("shorttitle", "Controllers");
            // These group texts are literal values, not computed from the area data.
            jsonGrp.Add("description", "28 controller(s), 7 problem(s)");
            jsonGrp.Add("cls", "folder");
            jsonGrp.Add("image", "utc.png");

            string token = context.Request["token"];
            int userId = getUserIdByToken(token);

            WebDesktopApp.WS_Access.WS_Access2 wsAccess = new WebDesktopApp.WS_Access.WS_Access2();
            DataTable dtWalkableAreas = wsAccess.GetURAreasVisibleForUserWalk(userId);

            // Area 0 is the root; without it the group gets no children key at all.
            DataRow[] drArea = dtWalkableAreas.Select("AreaID = " + 0);
            if (drArea.Length > 0)
            {
                DataRow rootNodeDataRow = drArea[0];

                JObject newNode = new JObject();
                // leaf is set here, so FillAreaChildrenForNode finds it present and does not add
                // it a second time.
                newNode.Add("leaf", false);

                FillAreaNodeFromData(ref newNode, rootNodeDataRow, dtWalkableAreas, (int)CustomLayerType.Zone);
                dynamic node;

                // Only the root's children are copied into the group; the root node's own id and
                // titles are dropped.
                if ((node = newNode["children"]) != null)
                {
                    jsonGrp.Add("children", (JArray)node);
                }
                else
                {
                    jsonGrp.Add("children", new JArray());
                }
            }



            objResult.Add(jsonGrp);
            obj.Add("children", objResult);


            json = JsonConvert.SerializeObject(obj);

            context.Response.Write(callback + "(" + json +")");
            
        }


        private int getUserIdByToken(string token) {

            int userId = 1;

            return userId;
        }

        /// <summary>
        /// Fills a node from one area row, with an id such as "2_area_15" for AreaType 2 and AreaID
        /// 15, then recurses into its children. Description is cast straight to string, so a null
        /// Description throws InvalidCastException.
        /// </summary>
        private void FillAreaNodeFromData(ref JObject node, DataRow dataRow, DataTable walkableAreas, int areaTypeToFilter)
        {
            if (dataRow != null)
            {
                node.Add("id", dataRow["AreaType"].ToString() + "_area_" + dataRow["AreaID"]);
                node.Add("view", "controllers");
                node.Add("title", (string)dataRow["Description"]);
                node.Add("shorttitle", (string)dataRow["Description"]);
                node.Add("description", (string)dataRow["Description"]);                
                node.Add("image", "utc.png");  
                FillAreaChildrenForNode(ref node, (int)dataRow["AreaID"], walkableAreas, areaTypeToFilter);
            }

        }

        private void FillAreaChildrenForNode(ref JObject node, int areaId, DataTable walkableAreas, int areaTypeToFilter)
        {
            // Children are rows whose parentAreaID is this area and whose AreaType matches the
            // filter, sorted by Description; the root row itself is never checked against the
            // type.
            DataRow[] drAreaC = walkableAreas.Select("parentAreaID = " + areaId + " AND AreaType = " + areaTypeToFilter, "Description ASC");
            bool hasChildren = drAreaC.Length > 0;


            // JObject.Add throws on a key that already exists, so leaf is added only when missing;
            // every node ends with leaf false, even one without children.
            if (node["leaf"] == null)
            {
                node.Add("leaf", false);
            }

            if (hasChildren)
            {
                JArray childrenArray = new JArray();

                for (int i = 0; i < drAreaC.Length; i++)
                {
                    JObject newNode = new JObject();
                    FillAreaNodeFromData(ref newNode, drAreaC[i], walkableAreas, areaTypeToFilter);
                    childrenArray.Add(newNode);

                }
                node.Add("children", childrenArray);


            }


        }



        /// <summary>
        /// Returns false so ASP.NET does not reuse the instance.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
