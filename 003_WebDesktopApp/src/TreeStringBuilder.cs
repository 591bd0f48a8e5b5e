/*
 * Serves trees as JSON text for ExtJS tree panels. Page_Load reads an action and an optional
 * filter bitmask from the query string and builds a tree of XML node elements under a root that
 * starts with a controllers folder. It writes the result as a bracketed list of node objects and
 * then ends the response. GET_AREA_NODES nests the areas visible to the session user by parent id,
 * GET_AREA_OBJECTS lists the user's controllers in one area, and GET_OBJECTS_TREE lists the
 * controllers of one intersection. BuildControllerNodes gives each controller folders for the
 * object types the filter allows, and BuildTreeNodeString turns each element recursively into an
 * object; node ids are paths whose segments are joined with '§'.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Topology;
using CommonLibrary;
using WebDesktopApp.WS_Configuration;



    /// <summary>
    /// 
    /// </summary>
    public class TreeStringBuilder : System.Web.UI.Page
    {
        /// <summary>
        /// Bits 3 to 7 are used, so the filter query value is a sum of 8, 16, 32, 64 and 128; for
        /// example, filter=48 selects Movements and Signalgroups.
        /// </summary>
        [Flags]
        private enum ShowObjects
        {
            None = 0,
            Lamps = 1 << 3,
            Movements = 1 << 4,
            Signalgroups = 1 << 5,
            Detectors = 1 << 6,
            RoadsideUnits = 1 << 7
        }
        /// <summary>
        /// Stays None (0) when no filter is given; only GetObjectsTree widens None into a default
        /// set.
        /// </summary>
        private ShowObjects _Filter;

        /// <summary>
        /// Created fresh in each Page_Load and shared by the builder methods, which add elements to
        /// it and find them again by XPath on their id attributes.
        /// </summary>
        private System.Xml.XmlDocument _xTreeDoc;
        /// <summary>
        /// Created at the start of Page_Load and disposed in its finally block, so the builder
        /// methods may use it only during that call.
        /// </summary>
        private WS_Topology2 OmniaTopology;
        protected System.Web.UI.HtmlControls.HtmlForm form2;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Exceptions from the builders are logged and not rethrown; if one occurs before
            // Response.Write, nothing is written, and the response is still ended below.
            try
            {
                OmniaTopology = new WS_Topology2();

                _xTreeDoc = this.CreateXmlRoot();

                // Estraggo la lista degli oggetti da visualizzare dal Filtro
                if (Request.QueryString["filter"] != null)
                    _Filter = (ShowObjects)Convert.ToInt32(Request.QueryString["filter"]);

                // Estraggo l'azione
                string l_strAction = Request.QueryString["action"];
                string strJson;

                // A missing or unknown action yields the empty string, which the check below turns
                // into [].
                switch (l_strAction)
                {
                    case "GET_AREA_NODES":
                        strJson = this.GetAreaNodes();
                        break;
                    case "GET_AREA_OBJECTS":
                        strJson = this.GetAreaObjects();
                        break;
                    case "GET_OBJECTS_TREE":
                        strJson = this.GetObjectsTree();
                        break;
                    default:
                        strJson = string.Empty;
                        break;
                }

                // The builders return string.Empty to mean no data, and it is sent as [] so the
                // client gets an array instead of an empty body.
                if (strJson == string.Empty)
                {
                    strJson = "[]";
                }

                Response.Write(strJson);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                OmniaTopology.Dispose();
            }

            // Response.End stops page processing after the JSON, so no page markup follows it.
            Response.End();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private string GetAreaNodes()
        {
            // Builds the area hierarchy under a hidden area_0 root. Each area from GetAreas that
            // also appears in the user's visible rows of type Area becomes an element, attached
            // under the element whose id is area_<parent>. The parent is looked up when the child
            // is read, so an area is kept only if its parent is area 0 or has already been placed;
            // parents must come before children in the GetAreas order and must be visible to the
            // user.
            string strJson = null;
            WebDesktopApp.WS_Access.WS_Access2 wsAccess = new WebDesktopApp.WS_Access.WS_Access2();
            User currentUser = (User)Session["currentUser"];

            // Estraggo le aree a cui l'utente ha accesso
            DataTable l_dtUserAreas = wsAccess.GetURAreasVisibleForUserWalk(currentUser._iUserID);
            l_dtUserAreas = l_dtUserAreas.AsEnumerable().Where(c => c.Field<int>("AreaType") == ((int)CommonLibrary.AreaType.Area)).CopyToDataTable(); // Estraggo le Aree
            XmlDocument xAreaDoc = new XmlDocument();
            XmlDocument xTempAreas = new XmlDocument();

            xAreaDoc.LoadXml("<area id='area_0'/>");
            xTempAreas.LoadXml(OmniaTopology.GetAreas().OuterXml);
            // With no areas at all the method returns empty, which Page_Load sends as [].
            if (!xTempAreas.DocumentElement.HasChildNodes)
            {
                return string.Empty;
            }

            foreach (XmlNode xTemp in xTempAreas.DocumentElement.ChildNodes)
            {

                if (xTemp.NodeType == XmlNodeType.Element)
                {
                    Area tempArea = new Area(xTemp.OuterXml);
                    if (FoundInTable("AreaID", tempArea.objectId, l_dtUserAreas))
                    {
                        XmlElement xArea = xAreaDoc.CreateElement("area");
                        xArea.SetAttribute("id", "area_" + tempArea.objectId.ToString());
                        xArea.SetAttribute("text", tempArea._strDescription);
                        xArea.SetAttribute("iconCls", "icon-area-omnia");
                        // Example: an area with parent 0 goes under the root area_0, and one with
                        // parent 7 goes under area_7 only if area_7 was added earlier in the loop.
                        XmlElement xParent = xAreaDoc.SelectSingleNode("//area[@id='area_" + tempArea._iParentArea.ToString() + "']") as XmlElement;
                        if (xParent != null)
                        {
                            // A parent that receives a child switches to the icon for an area that
                            // contains areas.
                            xParent.SetAttribute("iconCls", "icon-areas-omnia");
                            xParent.AppendChild(xArea);
                        }
                    }


                }

            }
            // Only the children of area_0 are emitted; the root itself is not in the output, and
            // deeper areas come out through the children recursion in BuildTreeNodeString.
            XmlNodeList l_Nodes = xAreaDoc.DocumentElement.ChildNodes;
            strJson = "[";
            for (int i = 0; i < l_Nodes.Count; i++)
            {
                strJson += this.BuildTreeNodeString(l_Nodes[i] as XmlElement);
                if (i < l_Nodes.Count - 1)
                {
                    strJson += ",";
                }
            }
            strJson += "]";

            return strJson;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="fieldname"></param>
        /// <param name="fieldvalue"></param>
        /// <param name="tabella"></param>
        /// <returns></returns>
        private bool FoundInTable(string fieldname, object fieldvalue, DataTable tabella)
        {
            // Compares the two values as text, so an int column matches an int id by its string
            // form; the scan stops at the first matching row.
            bool found = false;
            foreach (DataRow r in tabella.Rows)
            {
                if (r[fieldname].ToString() == fieldvalue.ToString())
                {
                    found = true;
                    break;
                }

            }
            return found;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private string GetAreaObjects()
        {
            WebDesktopApp.WS_Access.WS_Access2 wsAccess = new WebDesktopApp.WS_Access.WS_Access2();
            User currentUser = (User)Session["currentUser"];
            int l_iArea;

            // The area value is expected as area_<id>, as produced by GetAreaNodes; Substring(5)
            // skips "area_", so area_12 gives 12, and a value without "area" returns empty.
            string l_Area = Request["area"];

            if (l_Area.IndexOf("area") >= 0)
                l_iArea = Convert.ToInt32(l_Area.Substring(5));
            else
                return string.Empty;


            // Modifico la descrizione del folder delle TCL
            XmlElement xFolder = _xTreeDoc.SelectSingleNode("//node[@id='tlcFolder']") as XmlElement;
            // The tlcFolder node exists from CreateXmlRoot, so its text can be set before any
            // controller is added.
            xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "Controllers").ToString());


            // Aggiungo il folder delle RSU
            if (FilterHasFlag(ShowObjects.RoadsideUnits))
            {
                XmlElement xRsuFolder = _xTreeDoc.CreateElement("node");
                xRsuFolder.SetAttribute("id", "rsuFolder");
                _xTreeDoc.DocumentElement.AppendChild(xRsuFolder);
                xFolder = _xTreeDoc.SelectSingleNode("//node[@id='rsuFolder']") as XmlElement;
                xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "RoadsideUnits").ToString());
            }


            WebDesktopApp.WS_Configuration.WS_Configuration ws_Configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
            DataTable controllerInArea = ws_Configuration.GetControllersForUserAndArea(currentUser._iUserID, l_iArea);

            // Controllers are added in ascending Description order, each with its own AreaID as
            // areaid and not draggable, through the three-argument overload.
            foreach (DataRowView RowView in AlphabeticSort(controllerInArea, "Description", 0))
            {
                BuildControllerNodes(int.Parse(RowView["AreaID"].ToString()), int.Parse(RowView["ControllerID"].ToString()), RowView["Description"].ToString());
            }

            // se non contiene rsu la elimino dall'albero
            if (FilterHasFlag(ShowObjects.RoadsideUnits))
            {
                xFolder = _xTreeDoc.SelectSingleNode("//node[@id='rsuFolder']") as XmlElement;
                if (xFolder.ChildNodes.Count == 0)
                    xFolder.ParentNode.RemoveChild((XmlNode)xFolder);
            }

            return JsonSerialize(_xTreeDoc);
        }

        /// <summary>
        /// Ordina la tabella sulla colonna indicata (0 = ascendente, 1 = discendente).
        /// </summary>
        /// <param name="dtTable">La tabella da ordinare</param>
        /// <param name="columnKey">La colonna di ordinamento</param>
        /// <param name="sortOrder">Il verso dell'ordinamento</param>
        /// <returns>La vista ordinata della tabella</returns>
        private static DataView AlphabeticSort(DataTable dtTable, string columnKey, int sortOrder)
        {
            // Any sortOrder other than 1 gives ASC; for example, (table, "Description", 0) sets
            // the sort to "Description ASC". The sort is set on the table's DefaultView, so that
            // view stays sorted after the call.
            string direction = "";
            string sortFormat = "{0} {1}";
            switch (sortOrder)
            {
                case 0:
                    direction = "ASC";
                    break;
                case 1:
                    direction = "DESC";
                    break;
                default:
                    direction = "ASC";
                    break;
            }
            dtTable.DefaultView.Sort = string.Format(sortFormat, columnKey, direction);
            return dtTable.DefaultView;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool IsTreeRefreshing()
        {
            // Returning true makes GetObjectsTree skip the cache read and rebuild the tree on
            // every request, while it still stores each result.
            return true;
        }

        /// <summary>
        /// Restituisce la stringa JSON che rappresenta la struttura dell'albero.
        /// </summary>
        /// <returns>La stringa contenente i nodi in formato JSON</returns>
        private string GetObjectsTree()
        {
            string jsonResult = null;
            // Builds the tree for one intersection: every controller returned for the
            // intersection's roadside units is added as a draggable controller with areaid -1.
            string intersectionIdParam = Request.QueryString["intersectionId"];

            // Sicurezze
            if (intersectionIdParam == string.Empty)
                return string.Empty;

            // Inizializzazioni
            int intersectionId = int.Parse(intersectionIdParam);

            // Se non viene specificato il filtro, si mostrano tutti i tipi di oggetti.
            if (_Filter == ShowObjects.None)
                _Filter = ShowObjects.Movements
                        | ShowObjects.Signalgroups
                        | ShowObjects.Detectors
                        | ShowObjects.RoadsideUnits
                        ;

            if (!IsTreeRefreshing())
            {
                // Restituisco il risultato dalla cache, se disponibile
                jsonResult = GetCachedObjectsTree(intersectionId, _Filter);
            }
            if (jsonResult != null)
                return jsonResult;


            // Modifico la descrizione del folder delle TCL
            XmlElement xFolder = _xTreeDoc.SelectSingleNode("//node[@id='tlcFolder']") as XmlElement;
            xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "Controllers").ToString());


            // Trovo tutti i controllers associati all'intersezione
            List<string> allControllers = OmniaTopology.GetControllersFromIntersectionRoadsideUnit(intersectionId).ToList();
            foreach (string controller in allControllers)
            {
                // Per ogni controller effettuo la query per avere la lista degli oggetti subordinati
                CommonLibrary.Controller contr = (CommonLibrary.Controller)CommonLibrary.OmniaUIObject.CreateObject(controller);
                Int32 controllerId = contr.GetObjectId();

                string controllerName, controllerDescription, controllerExternalCode;
                OmniaTopology.GetControllerDescription(controllerId, out controllerName, out controllerDescription, out controllerExternalCode);
                // Label rules: a name and a description give Name 'Description', a description
                // alone gives 'Description', and neither gives the numeric id; for example, name
                // K12 with description Main St gives K12 'Main St'.
                if (controllerName.Length > 0)
                    controllerDescription = controllerName + (controllerDescription.Length > 0 ? " " + "'" + controllerDescription + "'" : "");
                else if (controllerDescription.Length > 0)
                    controllerDescription = "'" + controllerDescription + "'";
                else
                    controllerDescription = controllerId.ToString();

                // Creo i nodi per un singolo controller
                // In questo caso passiamo areaId = -1
                BuildControllerNodes(-1, controllerId, controllerDescription, true);
            }

            jsonResult = JsonSerialize(_xTreeDoc);
            // The result is stored for five minutes under the intersection id and filter, even
            // though the read above is skipped.
            SetCachedObjectsTree(intersectionId, _Filter, jsonResult);
            return jsonResult;
        }


        /// <summary>
        /// Indica se il filtro attuale contiene un certo flag.
        /// </summary>
        /// <param name="flag">Flag che si vuole verificare</param>
        /// <returns>Un booleano che indica se il filtro corrente contiene il flag verificato</returns>
        private bool FilterHasFlag(ShowObjects flag)
        {
            // True only when every bit of flag is set in _Filter; with _Filter None every check is
            // false, so GetAreaObjects without a filter emits controller nodes with no folders.
            return (flag & _Filter) == flag;
        }

        /// <summary>
        /// Crea un documento XML con il tag iniziale.
        /// </summary>
        /// <returns>Il documento XML</returns>
        private XmlDocument CreateXmlRoot()
        {
            // The expanded tlcFolder is the anchor that the builders find by id; every request
            // starts from this single folder.
            XmlDocument xTreeDoc = new XmlDocument();
            xTreeDoc.LoadXml("<root><node id='tlcFolder' expanded='true'/></root>");
            return xTreeDoc;
        }

        /// <summary>
        /// Traduce l'XML in stringa JSON, per l'output
        /// </summary>
        /// <param name="doc">Il documento XML contenente i dati da serializzare</param>
        /// <returns>La stringa di output, contenente JSON</returns>
        private String JsonSerialize(XmlDocument doc)
        {
            // Emits each root child as one object, separated by commas; for example, tlcFolder
            // plus rsuFolder gives [{...},{...}].
            string strJson = "[";
            for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
            {
                strJson += BuildTreeNodeString(doc.DocumentElement.ChildNodes[i] as XmlElement);
                if (i < doc.DocumentElement.ChildNodes.Count - 1)
                {
                    strJson += ",";
                }
            }
            strJson += "]";

            return strJson;
        }

        /// <summary>
        /// Overload used by the area view, where nodes are not draggable.
        /// </summary>
        private void BuildControllerNodes(int areaId, int controllerId, string text)
        {
            BuildControllerNodes(areaId, controllerId, text, false);
        }

        /// <summary>
        /// Costruisce tutti i nodi per un determinato controller.
        /// </summary>
        /// <param name="areaId">L'id dell'area in cui si trova l'oggetto corrente</param>
        /// <param name="controllerId">L'id del controller corrente</param>
        /// <param name="text">Il testo del nodo di questo controller</param>
        /// <param name="draggable">Indica se i nodi sono trascinabili</param>
        private void BuildControllerNodes(int areaId, int controllerId, string text, bool draggable)
        {
            XmlElement xFolder = _xTreeDoc.SelectSingleNode("//node[@id='tlcFolder']") as XmlElement;
            // Every id under this controller starts with tlcFolder§tlc_<id>; for example,
            // controller 5's signal group folder is tlcFolder§tlc_5§sgFolder. Later steps find
            // folders by rebuilding these exact strings, so the id formats must stay in step.
            string strBaseId = "tlcFolder§tlc_" + controllerId.ToString();

            // Creo il nodo del controller
            XmlElement xTlc = _xTreeDoc.CreateElement("node");
            xTlc.SetAttribute("id", strBaseId);
            xTlc.SetAttribute("areaid", areaId.ToString());
            xTlc.SetAttribute("text", text);
            xTlc.SetAttribute("draggable", draggable ? "true" : "false");
            xTlc.SetAttribute("iconCls", "icon-intersection");

            // One topology call returns all object tables for the controller. Folders below are
            // created only for types in the filter whose tables have rows, and the fill loops
            // later look those folders up by id.
            WS_TopologySet objectSet = OmniaTopology.GetControllerObjectList2(controllerId);

            // Inserisco il folder dove salverò tutti i nodi RSU
            if (FilterHasFlag(ShowObjects.RoadsideUnits) && objectSet.RoadsideUnits.Rows.Count > 0)
            {
                xFolder = _xTreeDoc.CreateElement("node");
                xFolder.SetAttribute("id", strBaseId + "§rsuFolder");
                xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "RoadsideUnits").ToString());
                xTlc.AppendChild(xFolder);
            }

            // Inserisco il folder dove salverò tutti i nodi detector
            if (FilterHasFlag(ShowObjects.Detectors))
            {
                if (objectSet.Detectors.Rows.Count > 0)
                {
                    xFolder = _xTreeDoc.CreateElement("node");
                    xFolder.SetAttribute("id", strBaseId + "§detectorFolder");
                    xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "Detectors").ToString());
                    xTlc.AppendChild(xFolder);
                }

                // Inserisco il folder dove salverò tutti i nodi measurementstation
                if (objectSet.MeasurementStations.Rows.Count > 0)
                {
                    xFolder = _xTreeDoc.CreateElement("node");
                    xFolder.SetAttribute("id", strBaseId + "§stationFolder");
                    xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "MeasurementStations").ToString());
                    xTlc.AppendChild(xFolder);
                }
            }

            // Inserisco il folder dove salverò tutti i nodi signalgroup
            if (FilterHasFlag(ShowObjects.Signalgroups) && objectSet.SignalGroups.Rows.Count > 0)
            {
                xFolder = _xTreeDoc.CreateElement("node");
                xFolder.SetAttribute("id", strBaseId + "§sgFolder");
                xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "SignalGroups").ToString());
                xTlc.AppendChild(xFolder);
            }

            // Inserisco il folder dove salverò tutti i nodi movement (o verso)
            if (FilterHasFlag(ShowObjects.Movements) && objectSet.Movements.Rows.Count > 0)
            {
                xFolder = _xTreeDoc.CreateElement("node");
                xFolder.SetAttribute("id", strBaseId + "§movFolder");
                xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "Movements").ToString());
                xTlc.AppendChild(xFolder);
            }

            // Aggiungo il nodo TCL all'XML
            _xTreeDoc.SelectSingleNode("/root/node[@id='tlcFolder']").AppendChild(xTlc);


            // Inserisco i dati dal meno tematico (rsu, tlc) al più specifico (movements)

            if (FilterHasFlag(ShowObjects.RoadsideUnits))
            {
                // Each roadside unit appears twice. Under the top-level rsuFolder, one node per
                // unit collects a copy of every controller linked to it, and under this
                // controller's own rsuFolder it appears as a shallow copy.
                foreach (WS_TopologySet.RoadsideUnitsRow rsu in objectSet.RoadsideUnits.Rows)
                {
                    string rsuBaseId = "rsuFolder§rsu_" + rsu.RoadsideUnitID.ToString();
                    // The lookup lets a unit shared by several controllers be created once. When
                    // the top-level folder is absent, as in GetObjectsTree, the unit is never
                    // found and a fresh node is built each time.
                    XmlElement xRsuNode = (XmlElement)_xTreeDoc.SelectSingleNode("/root/node[@id='rsuFolder']/node[@id='" + rsuBaseId + "']");

                    // Creo il nodo RSU se non esiste ancora
                    if (xRsuNode == null)
                    {
                        xRsuNode = _xTreeDoc.CreateElement("node");
                        xRsuNode.SetAttribute("id", rsuBaseId);
                        xRsuNode.SetAttribute("areaid", areaId.ToString());
                        string text2;
                        if (!rsu.IsExternalCodeNull() && rsu.ExternalCode.Length > 0)
                            text2 = rsu.ExternalCode;
                        else
                            text2 = rsu.RoadsideUnitID.ToString();
                        // The text parameter is reused here for the roadside unit label; the
                        // controller node already received its own text earlier.
                        text = text2;



                        // The type name is translated from the RoadsideUnitsTypes resources; if
                        // the lookup or its ToString throws, the raw type name is used, so
                        // external code R1 of type X becomes R1 (X) or R1 followed by the
                        // translated type.
                        try
                        {
                            text = text + " (" + GetGlobalResourceObject("RoadsideUnitsTypes", rsu.RoadsideUnitTypesRow.Name).ToString() + ")";   // Aggiungo il tipo tra parentesi
                        }
                        catch
                        {
                            text = text + " (" + rsu.RoadsideUnitTypesRow.Name + ")";   // Aggiungo il tipo tra parentesi
                        }


                        xRsuNode.SetAttribute("text", text);
                        xRsuNode.SetAttribute("iconCls", "icon-roadsideunit");
                        xRsuNode.SetAttribute("draggable", draggable ? "true" : "false");

                        // Inserisco il folder dove salverò tutti i controller
                        xFolder = _xTreeDoc.CreateElement("node");
                        xFolder.SetAttribute("id", rsuBaseId + "§tlcFolder");
                        xFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "Controllers").ToString());
                        xRsuNode.AppendChild(xFolder);
                    }

                    // Inserisco sotto il nodo RSU anche il nodo TLC corrente
                    xFolder = xTlc.CloneNode(false) as XmlElement;
                    // CloneNode(false) copies the controller's attributes without its folders, so
                    // the entry under the unit is a childless node with id
                    // rsuFolder§rsu_<u>§tlcFolder§tlc_<c>.
                    xFolder.RemoveAttribute("id");
                    xFolder.SetAttribute("id", rsuBaseId + "§tlcFolder§tlc_" + controllerId.ToString());
                    xRsuNode.SelectSingleNode("node[@id='" + rsuBaseId + "§tlcFolder']").AppendChild(xFolder);

                    // Inserisco il nodo RSU nel folder generale
                    XmlElement xRsuFolder = _xTreeDoc.SelectSingleNode("/root/node[@id='rsuFolder']") as XmlElement;
                    if (xRsuFolder != null)
                        xRsuFolder.AppendChild(xRsuNode);




                    // Inserisco il nodo RSU
                    xRsuNode = xRsuNode.CloneNode(false) as XmlElement;
                    // A second shallow copy, without the nested controllers folder, goes under
                    // this controller with id tlcFolder§tlc_<c>§rsuFolder§rsu_<u>; a copy is
                    // needed because the node itself was just placed in the top-level folder.
                    xRsuNode.RemoveAttribute("id");
                    xRsuNode.SetAttribute("id", strBaseId + "§rsuFolder§rsu_" + rsu.RoadsideUnitID.ToString());
                    xTlc.SelectSingleNode("node[@id='" + strBaseId + "§rsuFolder']").AppendChild(xRsuNode);

                }
            }

            if (FilterHasFlag(ShowObjects.Detectors))
                BuildDetectorNodes(objectSet, areaId, strBaseId, xTlc, draggable);

            if (FilterHasFlag(ShowObjects.Signalgroups))
            {
                foreach (WS_TopologySet.SignalGroupsRow sg in objectSet.SignalGroups.Rows)
                {
                    // Hidden or deleted groups are skipped, but sgFolder was created from the raw
                    // row count, so a folder whose groups are all skipped stays empty and is
                    // emitted as a leaf.
                    if (sg.Visible && !sg.Deleted)
                    {
                        string sgBaseId = strBaseId + "§sgFolder§sg_" + sg.SignalGroupID.ToString();
                        XmlElement xSgNode = _xTreeDoc.CreateElement("node");
                        xSgNode.SetAttribute("id", sgBaseId);
                        xSgNode.SetAttribute("areaid", areaId.ToString());
                        // The label is the progress id, plus the maintenance code in quotes when
                        // that code is present and differs; progress 3 with code SG3 gives 3
                        // 'SG3', and with code 3 it gives just 3.
                        string strName = sg.ProgressID.ToString();
                        if (!sg.IsMaintenanceCodeNull() &&
                            sg.MaintenanceCode.Length > 0 &&
                            sg.MaintenanceCode != sg.ProgressID.ToString())
                        {
                            strName = strName + " '" + sg.MaintenanceCode + "'";
                        }
                        xSgNode.SetAttribute("text", strName);

                        // Signal group nodes get no draggable attribute, so BuildTreeNodeString
                        // emits draggable false for them even in the intersection tree; their
                        // lamps are attached before the node is placed in its folder.
                        BuildLampsNodes(objectSet.Lamps, xSgNode, areaId, sg.SignalGroupID, draggable);
                        xTlc.SelectSingleNode("node[@id='" + strBaseId + "§sgFolder']").AppendChild(xSgNode);
                    }
                }
            }
            if (FilterHasFlag(ShowObjects.Movements))
            {
                foreach (WS_TopologySet.MovementsRow movement in objectSet.Movements.Rows)
                {
                    string movBaseId = strBaseId + "§movFolder§mv_" + movement.MovementID.ToString();
                    XmlElement xMovNode = _xTreeDoc.CreateElement("node");
                    xMovNode.SetAttribute("id", movBaseId);
                    xMovNode.SetAttribute("areaid", areaId.ToString());
                    xMovNode.SetAttribute("draggable", draggable ? "true" : "false");
                    // The label uses RoadName, or Description when RoadName is null, followed by
                    // the progress id, as in Main St 2.
                    string name = (movement.IsRoadNameNull() ? movement.Description : movement.RoadName) + " " + movement.ProgressID.ToString();
                    xMovNode.SetAttribute("text", name);
                    xMovNode.SetAttribute("iconCls", "icon-movement");
                    xTlc.SelectSingleNode("node[@id='" + strBaseId + "§movFolder']").AppendChild(xMovNode);
                }
            }
        }

        /// <summary>
        /// Fills the detectorFolder and stationFolder that BuildControllerNodes created under
        /// tlcId. It is called only with the Detectors flag, and each loop has rows only when its
        /// folder was created.
        /// </summary>
        private void BuildDetectorNodes(WS_TopologySet objectSet, int areaId, string tlcId, XmlElement xTlc, bool draggable)
        {
            // Detector
            foreach (WS_TopologySet.DetectorsRow det in objectSet.Detectors.Rows)
            {
                if (det.Visible && !det.Deleted)
                {
                    string detBaseId = tlcId + "§detectorFolder§loop_" + det.DetectorID.ToString();
                    XmlElement xDetNode = _xTreeDoc.CreateElement("node");
                    xDetNode.SetAttribute("id", detBaseId);
                    xDetNode.SetAttribute("areaid", areaId.ToString());
                    xDetNode.SetAttribute("draggable", draggable ? "true" : "false");
                    // Example: progress 4, maintenance code D4, type Loop and external code 77
                    // give 4 'D4' (Loop) - 77.
                    string strName = det.ProgressID.ToString();
                    if (!det.IsMaintenanceCodeNull() &&
                        det.MaintenanceCode != det.ProgressID.ToString())
                    {
                        strName = strName + " '" + det.MaintenanceCode + "'";
                    }
                    strName = strName + " (" + det.DetectorTypesRow.Name + ")";
                    if (!det.IsExternalCodeNull())
                        strName = strName + " - " + det.ExternalCode.ToString();

                    xDetNode.SetAttribute("text", strName);
                    xDetNode.SetAttribute("iconCls", "icon-detector");

                    xTlc.SelectSingleNode("node[@id='" + tlcId + "§detectorFolder']").AppendChild(xDetNode);
                }
            }

            // Measurement Stations
            foreach (WS_TopologySet.MeasurementStationsRow measurementStation in objectSet.MeasurementStations)
            {
                // Measurement stations are not filtered by visibility, carry no draggable
                // attribute, and take their text from RoadName.
                string measurementStationbaseId = tlcId + "§stationFolder§ms_" + measurementStation.MeasurementStationID.ToString();
                XmlElement xMeasurementStationNode = _xTreeDoc.CreateElement("node");
                xMeasurementStationNode.SetAttribute("id", measurementStationbaseId);
                xMeasurementStationNode.SetAttribute("areaid", areaId.ToString());
                xMeasurementStationNode.SetAttribute("text", measurementStation.RoadName);
                xMeasurementStationNode.SetAttribute("iconCls", "icon-measurementstation");
                xTlc.SelectSingleNode("node[@id='" + tlcId + "§stationFolder']").AppendChild(xMeasurementStationNode);
            }
        }

        /// <summary>
        /// Costruisce i nodi di tutte le lanterne che fanno capo ad un determinato stage.
        /// NOTA BENE: gli identificativi attribuiti ai nodi delle lanterne costruiti in questo metodo
        /// NON sono compatibili con quelli attribuiti dalla funziona JS di Ext "setNodeIdSeq".
        /// Se ciò accadesse non sarebbe più possibile trascinare un nodo lampada sulla mappa.
        /// </summary>
        /// <param name="lampsTable">La tabella contenente tutte le lanterne</param>
        /// <param name="signalGroupElement">Il nodo corrispondente allo stage padre</param>
        /// <param name="areaId">L'id dell'area in cui si trova la lampa corrente</param>
        /// <param name="signalGroupID">L'id del signal group corrente</param>
        /// <param name="draggable">Serve per calcolare la proprietà "draggable" dei nodi. Se vero si potrà trascinare la lampada sulla mappa di OMNIA</param>
        private void BuildLampsNodes(WS_TopologySet.LampsDataTable lampsTable, XmlElement signalGroupElement, int areaId, int signalGroupID, bool draggable)
        {
            // Query adeguata per ottenere le lanterne di un determinato stage
            string queryVal = string.Format("SignalGroupId={0}", signalGroupID);
            // Select with SignalGroupId=<id> picks this group's lamps; with no match no lamp
            // folder is added, and the signal group stays a leaf.
            DataRow[] lampsRows = lampsTable.Select(queryVal);
            if (lampsRows.Length == 0)
                return;

            string sgBaseId = signalGroupElement.GetAttribute("id");

            // Creo il folder dove salverò tutti i nodi delle lanterne
            XmlElement xLampFolder;
            // Lamp ids follow the pattern <signal group id>§lampFolder§lamp_<lampId>, for example
            // tlcFolder§tlc_5§sgFolder§sg_9§lampFolder§lamp_21.
            string lampFolderId = sgBaseId + "§lampFolder";
            xLampFolder = _xTreeDoc.CreateElement("node");
            xLampFolder.SetAttribute("id", lampFolderId);
            xLampFolder.SetAttribute("text", GetGlobalResourceObject("WebResources", "Lamps").ToString());
            signalGroupElement.AppendChild(xLampFolder);

            // Itero tutte le corrispondenze per i parametri specificati e creo di volta in volta tutti i nodi delle lanterne
            foreach (WS_TopologySet.LampsRow lampsRow in lampsRows)
            {
                XmlElement xLampNode = _xTreeDoc.CreateElement("node");
                string lampBaseId = lampFolderId + "§lamp_" + lampsRow.LampID.ToString();
                xLampNode.SetAttribute("id", lampBaseId);
                xLampNode.SetAttribute("areaid", areaId.ToString());
                xLampNode.SetAttribute("draggable", draggable ? "true" : "false");
                // The text is the MaintenanceCode when that column is not null, otherwise the lamp
                // id.
                string name = lampsRow.LampID.ToString();

                // Aggiungo il maintenanceCode se esiste, altrimenti l'id
                if (!lampsRow.IsNull("MaintenanceCode"))
                    name = lampsRow["MaintenanceCode"].ToString();

                xLampNode.SetAttribute("text", name);
                xLampNode.SetAttribute("iconCls", "icon-signalgroup");
                // Inserisco il nodo della lanterna corrente sotto al folder delle lanterne
                xLampFolder.AppendChild(xLampNode);
            }
        }

        #region Metodi di utilità del builder

        /// <summary>
        /// Costruisce il nodo dell'albero.
        /// </summary>
        /// <param name="xTree">Il nodo XML di provenienza con tutti i dati dell'oggetto</param>
        /// <returns>La stringa contenente tutti i dati sul nodo in formato JSON</returns>
        protected string BuildTreeNodeString(XmlElement xTree)
        {
            string jsonString;

            // Builds a single-quoted object literal for each element. It always writes id, text,
            // draggable and leaf, and writes areaid, icon and iconCls when those attributes are
            // present; a childless node without iconCls gets 'folder'. leaf is taken from
            // HasChildNodes, so an empty folder is sent as a leaf.
            bool draggable = (xTree.GetAttribute("draggable") == "true") ? true : false;
            // Keys and values are single-quoted, so a quote in the text is turned into &#39;
            // before being embedded.
            string strText = xTree.GetAttribute("text").Replace("'", "&#39;").Trim();

            RTL rtlObj = new RTL(Session);
            strText = rtlObj.Fix(strText);


            jsonString = "{";
            jsonString  += "'id': '"        + xTree.GetAttribute("id")         + "',";
            jsonString  += "'text': '"      + strText                          + "',";
            jsonString  += "'draggable': "  + (draggable ? "true" : "false")  ;
            jsonString  += ",";
            jsonString  += "'leaf': "       + (xTree.HasChildNodes ? "false" : "true");

            // Only tlcFolder carries expanded, set in CreateXmlRoot, so it is the one node sent as
            // expanded, and only once it has a controller.
            if (xTree.HasChildNodes && xTree.HasAttribute("expanded"))
            {
                jsonString += ",";
                jsonString += "'expandable': true, 'expanded': " + xTree.GetAttribute("expanded");
            }

            if (xTree.HasAttribute("areaid"))
                jsonString += ",'areaid': '" + xTree.GetAttribute("areaid") + "'";

            if (xTree.HasAttribute("icon"))
                jsonString += ",'icon': '" + xTree.GetAttribute("icon") + "'";

            if (xTree.HasAttribute("iconCls"))
                jsonString += ",'iconCls': '" + xTree.GetAttribute("iconCls") + "'";
            else  if (!xTree.HasChildNodes)
                jsonString += ",'iconCls': 'folder'";

            // children is written for every node, as an empty list for leaves, and the recursion
            // treats each child node as an element.
            jsonString += ",'children': [";
            for (int i = 0; i < xTree.ChildNodes.Count; i++)
            {
                jsonString += BuildTreeNodeString(xTree.ChildNodes[i] as XmlElement);
                if (i < xTree.ChildNodes.Count - 1)
                {
                    jsonString += ",";
                }
            }
            jsonString += "]";

            jsonString += "}";

            return jsonString;
        }

        #endregion

        #region caching

        private string GetCachedAreaNodes()
        {
            string cacheKey = "TreeStringBuilder_AreaNodes";
            return (string)Cache[cacheKey];
        }
        private void SetCachedAreaNodes(string nodes)
        {
            string cacheKey = "TreeStringBuilder_AreaNodes";
            DateTime CacheTime = DateTime.Now.AddMinutes(5);
            // The entry expires five minutes after insertion with no sliding expiry, so reads do
            // not extend its life; the cache is application-wide, and the key holds only the parts
            // formatted into it.
            Cache.Insert(cacheKey, nodes, null, CacheTime, System.Web.Caching.Cache.NoSlidingExpiration);
        }

        private string GetCachedAreaObjects(int areaId, ShowObjects objectFilter)
        {
            // Example: area 12 with filter 240 gives the key
            // TreeStringBuilder_AreaObjects12_Filter240; the setter below builds the same key, so
            // both formats must match.
            string cacheKey = string.Format("TreeStringBuilder_AreaObjects{0}_Filter{1}", areaId, (Int32)objectFilter);
            return (string)Cache[cacheKey];
        }
        private void SetCachedAreaObjects(int areaId, ShowObjects objectFilter, string areaObjects)
        {
            string cacheKey = string.Format("TreeStringBuilder_AreaObjects{0}_Filter{1}", areaId, (Int32)objectFilter);
            DateTime CacheTime = DateTime.Now.AddMinutes(5);
            Cache.Insert(cacheKey, areaObjects, null, CacheTime, System.Web.Caching.Cache.NoSlidingExpiration);
        }

        private string GetCachedObjectsTree(int intersectionId, ShowObjects objectFilter)
        {
            // Example: intersection 7 with the default filter gives
            // TreeStringBuilder_ObjectsTree7_Filter240, and the same format is rebuilt in
            // SetCachedObjectsTree.
            string cacheKey = string.Format("TreeStringBuilder_ObjectsTree{0}_Filter{1}", intersectionId, (Int32)objectFilter);
            return (string)Cache[cacheKey];
        }
        private void SetCachedObjectsTree(int intersectionId, ShowObjects objectFilter, string objectsTree)
        {
            string cacheKey = string.Format("TreeStringBuilder_ObjectsTree{0}_Filter{1}", intersectionId, (Int32)objectFilter);
            DateTime CacheTime = DateTime.Now.AddMinutes(5);
            // Stores the serialized tree text, so a later read returns the exact output of
            // JsonSerialize until the entry expires.
            Cache.Insert(cacheKey, objectsTree, null, CacheTime, System.Web.Caching.Cache.NoSlidingExpiration);
        }

        #endregion Caching
    }
