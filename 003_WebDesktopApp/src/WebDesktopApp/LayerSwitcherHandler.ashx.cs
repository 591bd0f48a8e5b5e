/*
 * Builds the JSON tree of map layers that the client's layer switcher shows, filtered by the
 * signed-in user's rights held in session, and also returns or stores the map's event filter
 * settings. ProcessRequest picks one tree from the type request value: a fixed list for "mv", a
 * list narrowed to the pipe-separated v_layers names for "generic", or a junction view tree for
 * one area when no event parameters are given. Every label is a global resource read in the
 * session culture, and a single counter numbers nodes in creation order across the whole response.
 * The generic tree may add corridor paths from the corridor service and, for cluster requests,
 * groups of extra layer providers read from an XML file by GetProviders and its recursive parsers.
 * Event requests either return the planned interval and filter type at once, or write new values
 * through the configuration service before the tree is written.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Globalization;
using System.IO;
using System.Configuration;
using System.Xml;
using System.Xml.Linq;

namespace WebDesktopApp
{
    /// <summary>
    /// Needs session state because the rights, the current user and the culture all come from it.
    /// Since IsReusable returns false, an instance is not reused for another request.
    /// </summary>
    public class LayerSwitcherHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// The branches are tested in this order: type "mv", type "generic", then the junction view
        /// tree when days, typeFilterEvent and request are all absent. A request parameter then
        /// answers with its own JSON and returns, so any tree built above is dropped.
        /// typeFilterEvent writes settings. In every other case the grid, which may be empty, is
        /// serialized as the response.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Any value other than "mv" or "generic", including null, falls through to the
            // junction view branch, but only when no event parameters are present.
            string type = context.Request["type"];

            // Read once from session. The same object answers both the module access checks and
            // the edit checks below.
            OmniaUserRights omniaUserRights = OmniaUserRights.GetRightsFromSession(context.Session);
            // The cast expects the session entry currentUser to hold the user object. Its user id
            // feeds every object-level view check of the configuration service.
            WebDesktopApp.WS_Access.User dtblResults = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
            // One configuration service proxy serves the whole request: it answers object view
            // rights while the trees are built and updates system parameters in the event filter
            // branch.
            WebDesktopApp.WS_Configuration.WS_Configuration myWS_Configuration = new WS_Configuration.WS_Configuration();

            // Top-level groups are appended in the order the checks run, and the client receives
            // them in that order.
            TreeGrid grid = new TreeGrid();
            string json = "";

            if(type == "mv") {

                // The counter goes up by one for every node created, whether or not that node
                // reaches the grid. Ids are therefore unique within one response but shift with
                // the user's rights. For example, with only CCTV rights the cctvs group gets 1 and
                // cameras gets 2. With traffic control rights as well, those two take the next
                // free ids after the traffic control children.
                int i = 1;
				// The traffic control group is built only with module access, and each device
				// child then adds its own object-level check.
				if (omniaUserRights.UserCanAccess("TRAFFIC_CONTROL")){
					// Every label uses the culture name stored in session under Culture. If that
					// entry is missing, ToString throws before any output is written.
					TreeGridNode trafficControlNode = new TreeGridNode(i++, "trafficcontrol", HttpContext.GetGlobalResourceObject("MenuResources", "TrafficControl", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					trafficControlNode.AddAttribute("editable_visible", "no");
					trafficControlNode.AddAttribute("labelvisible_visible", "no");
					// Besides the module right, the configuration service must also let this user
					// view the controller object type.
					if (myWS_Configuration.UserCanViewObject(dtblResults._iUserID, "controller"))
					{
						TreeGridNode controllersNode = new TreeGridNode(i++, "controllers", HttpContext.GetGlobalResourceObject("MenuResources", "Controllers", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-intersection");
						// This is the only layer in this tree whose edit control can show, and
						// only when the user may edit MAPVIEW. Its properties flag is also yes.
						controllersNode.AddAttribute("editable_visible", omniaUserRights.UserCanEdit("MAPVIEW") ? "yes" : "no");
						controllersNode.AddAttribute("labelvisible_visible", "no");
						controllersNode.AddAttribute("properties", "yes");
						trafficControlNode.AddChildNode(controllersNode);
					}
					if (myWS_Configuration.UserCanViewObject(dtblResults._iUserID, "roadsideunit"))
					{
						TreeGridNode roadsideUnitsNode = new TreeGridNode(i++, "roadsideunits", HttpContext.GetGlobalResourceObject("MenuResources", "RoadsideUnitsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-roadsideunit");
						roadsideUnitsNode.AddAttribute("editable_visible", "no");
						roadsideUnitsNode.AddAttribute("labelvisible_visible", "no");
                        roadsideUnitsNode.AddAttribute("properties", "no");
						trafficControlNode.AddChildNode(roadsideUnitsNode);
					}

					// Roads have no object-level check and are added whenever the module right is
					// held. So in this mode the traffic control group always has at least one
					// child.
					TreeGridNode roadsNode = new TreeGridNode(i++, "roads", HttpContext.GetGlobalResourceObject("MenuResources", "RoadsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-road");
					roadsNode.AddAttribute("editable_visible", "no");
					roadsNode.AddAttribute("labelvisible_visible", "no");
                    roadsNode.AddAttribute("properties", "no");
					trafficControlNode.AddChildNode(roadsNode);

					if (myWS_Configuration.UserCanViewObject(dtblResults._iUserID, "detectionunit"))
					{
						TreeGridNode detectionUnitsNode = new TreeGridNode(i++, "detectionunits", HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetectionUnits", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-detection-unit");
						detectionUnitsNode.AddAttribute("editable_visible", "no");
						detectionUnitsNode.AddAttribute("labelvisible_visible", "no");
						trafficControlNode.AddChildNode(detectionUnitsNode);
					}

					if (trafficControlNode.Children.Count > 0)
					{
						grid.AddNode(trafficControlNode);
					}
                }

                if (omniaUserRights.UserCanAccess("CCTV"))
                {
					// The CCTV, VMS, parking, environment, tunnel, LPR and AVL groups follow one
					// pattern here. Each is a group node with the area icon and fixed child
					// layers, none of them editable, and it is added whenever its module right is
					// held.
					TreeGridNode cctvsNode = new TreeGridNode(i++, "cctvs", HttpContext.GetGlobalResourceObject("MenuResources", "CCTVLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					cctvsNode.AddAttribute("editable_visible", "no");
					cctvsNode.AddAttribute("labelvisible_visible", "no");
					
					TreeGridNode camerasNode = new TreeGridNode(i++, "cameras", HttpContext.GetGlobalResourceObject("MenuResources", "Cameras", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-camera");
					camerasNode.AddAttribute("editable_visible", "no");
					camerasNode.AddAttribute("labelvisible_visible", "no");
                    camerasNode.AddAttribute("properties", "no");
					cctvsNode.AddChildNode(camerasNode);
					grid.AddNode(cctvsNode);
                }

                if (omniaUserRights.UserCanAccess("VMS"))
                {
                    TreeGridNode collectiveGuidanceNode = new TreeGridNode(i++, "collectiveguidance", HttpContext.GetGlobalResourceObject("MenuResources", "CollectiveGuidance", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					collectiveGuidanceNode.AddAttribute("editable_visible", "no");
					collectiveGuidanceNode.AddAttribute("labelvisible_visible", "no");

                    TreeGridNode vmsNode = new TreeGridNode(i++, "variablemessagesigns", HttpContext.GetGlobalResourceObject("MenuResources", "VariableMessageSignsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-variablemessagesign");
					vmsNode.AddAttribute("editable_visible", "no");
					vmsNode.AddAttribute("labelvisible_visible", "no");
					vmsNode.AddAttribute("properties", "no");
					collectiveGuidanceNode.AddChildNode(vmsNode);
					grid.AddNode(collectiveGuidanceNode);
                }

                if (omniaUserRights.UserCanAccess("PARKINGS"))
                {
					TreeGridNode parkingsNode = new TreeGridNode(i++, "parkings", HttpContext.GetGlobalResourceObject("MenuResources", "ParkingGuidance", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					parkingsNode.AddAttribute("editable_visible", "no");
					parkingsNode.AddAttribute("labelvisible_visible", "no");

					TreeGridNode parkingsChildNode = new TreeGridNode(i++, "parkinghouses", HttpContext.GetGlobalResourceObject("MenuResources", "ParkingsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-parkinghouse");
					parkingsChildNode.AddAttribute("editable_visible", "no");
					parkingsChildNode.AddAttribute("labelvisible_visible", "no");
					parkingsChildNode.AddAttribute("properties", "no");
					parkingsNode.AddChildNode(parkingsChildNode);

					TreeGridNode parkingSignNode = new TreeGridNode(i++, "parkingsigns", HttpContext.GetGlobalResourceObject("MenuResources", "ParkingSign", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-parkingsign");
					parkingSignNode.AddAttribute("editable_visible", "no");
					parkingSignNode.AddAttribute("labelvisible_visible", "no");
					parkingSignNode.AddAttribute("properties", "no");
					parkingsNode.AddChildNode(parkingSignNode);
					grid.AddNode(parkingsNode);
                }

                if (omniaUserRights.UserCanAccess("ENVIRONMENT"))
                {
					TreeGridNode environmentNode = new TreeGridNode(i++, "environment", HttpContext.GetGlobalResourceObject("MenuResources", "EnvironmentLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					environmentNode.AddAttribute("editable_visible", "no");
					environmentNode.AddAttribute("labelvisible_visible", "no");

					TreeGridNode environmentSensorsNode = new TreeGridNode(i++, "environmentsensors", HttpContext.GetGlobalResourceObject("MenuResources", "SensorsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-environmentsensor");
					environmentSensorsNode.AddAttribute("editable_visible", "no");
					environmentSensorsNode.AddAttribute("labelvisible_visible", "no");
					environmentSensorsNode.AddAttribute("properties", "no");
					environmentNode.AddChildNode(environmentSensorsNode);
					grid.AddNode(environmentNode);
                }

                if(omniaUserRights.UserCanAccess("TUNNEL"))
                {
					TreeGridNode tunnelNode = new TreeGridNode(i++, "tunnel", HttpContext.GetGlobalResourceObject("MenuResources", "Tunnel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					tunnelNode.AddAttribute("editable_visible", "no");
					tunnelNode.AddAttribute("labelvisible_visible", "no");
					
					// The group and its child share the Tunnel resource key, so both show the same
					// text. The generic tree reads the Tunnels key instead.
					TreeGridNode tunnelsNode = new TreeGridNode(i++, "tunnels", HttpContext.GetGlobalResourceObject("MenuResources", "Tunnel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-tunnel");
					tunnelsNode.AddAttribute("editable_visible", "no");
					tunnelsNode.AddAttribute("labelvisible_visible", "no");
					tunnelsNode.AddAttribute("properties", "no");
					tunnelNode.AddChildNode(tunnelsNode);
					grid.AddNode(tunnelNode);
                }            

                if (omniaUserRights.UserCanAccess("LPR"))
                {
					TreeGridNode lprNode = new TreeGridNode(i++, "lpr", HttpContext.GetGlobalResourceObject("MenuResources", "LPRLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					lprNode.AddAttribute("editable_visible", "no");
					lprNode.AddAttribute("labelvisible_visible", "no");	
					
					// The LPR units layer reuses the Cameras label, so it shows the same text as
					// the CCTV cameras layer while keeping its own reference and icon.
					TreeGridNode lprUnitsNode = new TreeGridNode(i++, "lprunits", HttpContext.GetGlobalResourceObject("MenuResources", "Cameras", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-lprunit");
					lprUnitsNode.AddAttribute("editable_visible", "no");
					lprUnitsNode.AddAttribute("labelvisible_visible", "no");
					lprUnitsNode.AddAttribute("properties", "no");
					lprNode.AddChildNode(lprUnitsNode);
					grid.AddNode(lprNode);
                }

                if (omniaUserRights.UserCanAccess("AVL"))
                {
					TreeGridNode avlNode = new TreeGridNode(i++, "avl", HttpContext.GetGlobalResourceObject("MenuResources", "AVLLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					avlNode.AddAttribute("editable_visible", "no");
					avlNode.AddAttribute("labelvisible_visible", "no");
					
					TreeGridNode vehiclesNode = new TreeGridNode(i++, "vehicles", HttpContext.GetGlobalResourceObject("MenuResources", "TrafficDataMeasuresVehiclesCountLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-policevehicle");
					vehiclesNode.AddAttribute("editable_visible", "no");
					vehiclesNode.AddAttribute("labelvisible_visible", "no");
					vehiclesNode.AddAttribute("properties", "no");
					avlNode.AddChildNode(vehiclesNode);
					
                    TreeGridNode areasNode = new TreeGridNode(i++, "areas", HttpContext.GetGlobalResourceObject("MenuResources", "OperatingAreas", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-areas-omnia");	
					areasNode.AddAttribute("editable_visible", "no");
					areasNode.AddAttribute("labelvisible_visible", "no");
					// Operating areas is the only AVL layer whose properties flag is yes.
					areasNode.AddAttribute("properties", "yes");
					avlNode.AddChildNode(areasNode);

					grid.AddNode(avlNode);                
                }

                // Green streets depend on the system-level right to activate emergency routes, not
                // on a module access right.
                if (omniaUserRights.UserCan("ACTIVATE_EMERGENCYROUTE", OmniaUserRights.OBJECT_TYPE.SYSTEM))
                {
					TreeGridNode greenStreetsNode = new TreeGridNode(i++, "greenstreets", HttpContext.GetGlobalResourceObject("MenuResources", "GreenStreetsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					greenStreetsNode.AddAttribute("editable_visible", "no");
					greenStreetsNode.AddAttribute("labelvisible_visible", "no");

					TreeGridNode greenStreetsChildNode = new TreeGridNode(i++, "emergencyroutes", HttpContext.GetGlobalResourceObject("MenuResources", "EmergencyRoutesLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-emergencyroute");	
					greenStreetsChildNode.AddAttribute("editable_visible", "no");
					greenStreetsChildNode.AddAttribute("labelvisible_visible", "no");
					greenStreetsChildNode.AddAttribute("properties", "no");
					greenStreetsNode.AddChildNode(greenStreetsChildNode);
					grid.AddNode(greenStreetsNode);
                }

				if (omniaUserRights.UserCanAccess("EVENTS"))
				{
					// In this tree the events layer is a single node with no children and the
					// reference misticevents. The generic tree uses the reference events and can
					// list event types under it.
					TreeGridNode gartatro_events = new TreeGridNode(i++, "misticevents", HttpContext.GetGlobalResourceObject("MenuResources", "EventsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					gartatro_events.AddAttribute("editable_visible", "no");
					gartatro_events.AddAttribute("labelvisible_visible", "no");
					grid.AddNode(gartatro_events);
				}

				// bool.TryParse accepts true or false in any letter case. A missing or other value
				// leaves result false, and the cluster layers stay out.
				string iscluster = context.Request["iscluster"];
                bool result = false;

                bool flg = bool.TryParse(iscluster, out result);
                if (flg && result)
                {
					// Labels in this block come from the LayerSwitcher resource class instead of
					// MenuResources.
					TreeGridNode networksNode = new TreeGridNode(i++, "networks", HttpContext.GetGlobalResourceObject("LayerSwitcher", "NetworksLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					networksNode.AddAttribute("editable_visible", "no");
					networksNode.AddAttribute("labelvisible_visible", "no");
					
					// In this mode the network layer always shows the TrafficFlowLabel text, and
					// no network permission is checked, unlike in the generic tree.
					TreeGridNode networkNode = new TreeGridNode(i++, "network", HttpContext.GetGlobalResourceObject("LayerSwitcher", "TrafficFlowLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-camera");
					networkNode.AddAttribute("editable_visible", "no");
					networkNode.AddAttribute("labelvisible_visible", "no");
					networkNode.AddAttribute("properties", "no");
					networksNode.AddChildNode(networkNode);

                    TreeGridNode backgroundNode = new TreeGridNode(i++, "background", HttpContext.GetGlobalResourceObject("LayerSwitcher", "DarkBackgroundLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-camera");
                    backgroundNode.AddAttribute("editable_visible", "no");
                    backgroundNode.AddAttribute("labelvisible_visible", "no");
                    backgroundNode.AddAttribute("properties", "no");
                    networksNode.AddChildNode(backgroundNode);

                    grid.AddNode(networksNode);

					// This node for other providers has a fixed English label and no children.
					// Only the generic tree expands providers from the XML file.
					TreeGridNode otherProviderNode = new TreeGridNode(i++, "providers", "Other providers", "icon-area-omnia");	
					otherProviderNode.AddAttribute("editable_visible", "no");
					otherProviderNode.AddAttribute("labelvisible_visible", "no");
					grid.AddNode(otherProviderNode);
                }                                                
            }
            else if (type == "generic")
            {
                // v_layers lists the layer references the client wants, separated by pipes, such
                // as cameras|vehicles|events. Matching is exact and case-sensitive. A missing or
                // empty value gives an empty list, and then only the nodes added without any
                // selection test remain: tunnel, strategies, service requests, corridor paths and
                // provider groups.
                string v_layers = context.Request["v_layers"];
                // StringSplitOptions.None keeps empty entries, so a||b yields an empty string in
                // the list. That entry matches no layer reference.
                List<string> selChildNodes = new List<string>(!string.IsNullOrEmpty(v_layers) ? v_layers.Split(new string[] {"|"}, StringSplitOptions.None) : new string[] {});
                
                int i = 1;
                if (omniaUserRights.UserCanAccess("TRAFFIC_CONTROL"))
                {
					// Group nodes are created, and take an id, before their children are tested. A
					// dropped group still moves the counter on: with none of controllers,
					// roadsideunits, roads or detectionunits selected, this group takes id 1, is
					// not added, and the next group starts at 2.
					TreeGridNode trafficControlNode = new TreeGridNode(i++, "trafficcontrol", HttpContext.GetGlobalResourceObject("MenuResources", "TrafficControl", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					trafficControlNode.AddAttribute("editable_visible", "no");
					trafficControlNode.AddAttribute("labelvisible_visible", "no");
					
                    // A device layer needs both its name in the selection and the service's view
                    // right. The selection is tested first, so the service is never asked about a
                    // layer that was not selected.
                    if (selChildNodes.Contains("controllers") && myWS_Configuration.UserCanViewObject(dtblResults._iUserID, "controller"))
					{
						TreeGridNode controllersNode = new TreeGridNode(i++, "controllers", HttpContext.GetGlobalResourceObject("MenuResources", "Controllers", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-intersection");
						controllersNode.AddAttribute("editable_visible", omniaUserRights.UserCanEdit("MAPVIEW") ? "yes" : "no");
						controllersNode.AddAttribute("labelvisible_visible", "no");
						controllersNode.AddAttribute("properties", "yes");
						trafficControlNode.AddChildNode(controllersNode);
					}
					if (selChildNodes.Contains("roadsideunits") && myWS_Configuration.UserCanViewObject(dtblResults._iUserID, "roadsideunit"))
					{
						TreeGridNode roadsideUnitsNode = new TreeGridNode(i++, "roadsideunits", HttpContext.GetGlobalResourceObject("MenuResources", "RoadsideUnitsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-roadsideunit");
						roadsideUnitsNode.AddAttribute("editable_visible", "no");
						roadsideUnitsNode.AddAttribute("labelvisible_visible", "no");
						roadsideUnitsNode.AddAttribute("properties", "no");
						trafficControlNode.AddChildNode(roadsideUnitsNode);
					}
					// Roads need only the selection; there is no object-level check.
					if (selChildNodes.Contains("roads"))
					{
						TreeGridNode roadsNode = new TreeGridNode(i++, "roads", HttpContext.GetGlobalResourceObject("MenuResources", "RoadsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-road");
						roadsNode.AddAttribute("editable_visible", "no");
						roadsNode.AddAttribute("labelvisible_visible", "no");
						roadsNode.AddAttribute("properties", "no");
						trafficControlNode.AddChildNode(roadsNode);
					}
					if (selChildNodes.Contains("detectionunits") && myWS_Configuration.UserCanViewObject(dtblResults._iUserID, "detectionunit"))
					{
						TreeGridNode detectionUnitsNode = new TreeGridNode(i++, "detectionunits", HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetectionUnits", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-detection-unit");
						detectionUnitsNode.AddAttribute("editable_visible", "no");
						detectionUnitsNode.AddAttribute("labelvisible_visible", "no");
						trafficControlNode.AddChildNode(detectionUnitsNode);
					}
					if (trafficControlNode.Children.Count > 0)
					{
						grid.AddNode(trafficControlNode);
					}
                }

                if (omniaUserRights.UserCanAccess("CCTV"))
                {
					TreeGridNode cctvsNode = new TreeGridNode(i++, "cctvs", HttpContext.GetGlobalResourceObject("MenuResources", "CCTVLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					cctvsNode.AddAttribute("editable_visible", "no");
					cctvsNode.AddAttribute("labelvisible_visible", "no");
                    if (selChildNodes.Contains("cameras"))
                    {
						TreeGridNode camerasNode = new TreeGridNode(i++, "cameras", HttpContext.GetGlobalResourceObject("MenuResources", "Cameras", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-camera");
						camerasNode.AddAttribute("editable_visible", "no");
						camerasNode.AddAttribute("labelvisible_visible", "no");
						camerasNode.AddAttribute("properties", "no");
						cctvsNode.AddChildNode(camerasNode);
                    }
                    // Here a group reaches the grid only with at least one selected child, so no
                    // group heading is sent without layers under it.
                    if (cctvsNode.Children.Count > 0)
                    {
					    grid.AddNode(cctvsNode);
                    }
                }

                if (omniaUserRights.UserCanAccess("VMS"))
                {
                    TreeGridNode collectiveGuidanceNode = new TreeGridNode(i++, "collectiveguidance", HttpContext.GetGlobalResourceObject("MenuResources", "CollectiveGuidance", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					collectiveGuidanceNode.AddAttribute("editable_visible", "no");
					collectiveGuidanceNode.AddAttribute("labelvisible_visible", "no");
                    if (selChildNodes.Contains("variablemessagesigns"))
                    {
						TreeGridNode vmsNode = new TreeGridNode(i++, "variablemessagesigns", HttpContext.GetGlobalResourceObject("MenuResources", "VariableMessageSignsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-variablemessagesign");
						vmsNode.AddAttribute("editable_visible", "no");
						vmsNode.AddAttribute("labelvisible_visible", "no");
						vmsNode.AddAttribute("properties", "no");
						collectiveGuidanceNode.AddChildNode(vmsNode);

                    }
                    if (collectiveGuidanceNode.Children.Count > 0)
                    {
					    grid.AddNode(collectiveGuidanceNode);
                    }
                }

                if (omniaUserRights.UserCanAccess("PARKINGS"))
                {
                    TreeGridNode parkingsNode = new TreeGridNode(i++, "parkings", HttpContext.GetGlobalResourceObject("MenuResources", "ParkingGuidance", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					parkingsNode.AddAttribute("editable_visible", "no");
					parkingsNode.AddAttribute("labelvisible_visible", "no");
					if (selChildNodes.Contains("parkinghouses")) 
					{
                        TreeGridNode parkingHousesNode = new TreeGridNode(i++, "parkinghouses", HttpContext.GetGlobalResourceObject("MenuResources", "ParkingsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-parkinghouse");
					parkingHousesNode.AddAttribute("editable_visible", "no");
					parkingHousesNode.AddAttribute("labelvisible_visible", "no");
					parkingHousesNode.AddAttribute("properties", "no");
					parkingsNode.AddChildNode(parkingHousesNode);
					}
                    if (selChildNodes.Contains("parkingsigns"))
                    {
						TreeGridNode parkingSignNode = new TreeGridNode(i++, "parkingsigns", HttpContext.GetGlobalResourceObject("MenuResources", "ParkingSign", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-parkingsign");
						parkingSignNode.AddAttribute("editable_visible", "no");
						parkingSignNode.AddAttribute("labelvisible_visible", "no");
						parkingSignNode.AddAttribute("properties", "no");
						parkingsNode.AddChildNode(parkingSignNode);
                    }
                    if (parkingsNode.Children.Count > 0)
                    {
                        grid.AddNode(parkingsNode);
                    }
                }

                if (omniaUserRights.UserCanAccess("ENVIRONMENT"))
                {
                    TreeGridNode environmentNode = new TreeGridNode(i++, "environment", HttpContext.GetGlobalResourceObject("MenuResources", "EnvironmentLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					environmentNode.AddAttribute("editable_visible", "no");
					environmentNode.AddAttribute("labelvisible_visible", "no");

					if (selChildNodes.Contains("environmentsensors"))
					{
						TreeGridNode environmentSensorsNode = new TreeGridNode(i++, "environmentsensors", HttpContext.GetGlobalResourceObject("MenuResources", "SensorsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-environmentsensor");
						environmentSensorsNode.AddAttribute("editable_visible", "no");
						environmentSensorsNode.AddAttribute("labelvisible_visible", "no");
						environmentSensorsNode.AddAttribute("properties", "no");
						environmentNode.AddChildNode(environmentSensorsNode);
					}
					if (environmentNode.Children.Count > 0)
					{
                        grid.AddNode(environmentNode);
					}
                }

                if(omniaUserRights.UserCanAccess("TUNNEL"))
                {
                    // Unlike the other groups in this tree, tunnels ignore v_layers. The group and
                    // its tunnels child are added whenever the TUNNEL right is held, and both read
                    // the Tunnels resource key.
                    TreeGridNode tunnelsNode = new TreeGridNode(i++, "tunnel", HttpContext.GetGlobalResourceObject("MenuResources", "Tunnels", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					tunnelsNode.AddAttribute("editable_visible", "no");
					tunnelsNode.AddAttribute("labelvisible_visible", "no");
					
					TreeGridNode tunnelsChildNode = new TreeGridNode(i++, "tunnels", HttpContext.GetGlobalResourceObject("MenuResources", "Tunnels", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-tunnel");
					tunnelsChildNode.AddAttribute("editable_visible", "no");
					tunnelsChildNode.AddAttribute("labelvisible_visible", "no");
					tunnelsChildNode.AddAttribute("properties", "no");
					tunnelsNode.AddChildNode(tunnelsChildNode);
					grid.AddNode(tunnelsNode);
                }

                if (omniaUserRights.UserCanAccess("LPR"))
                {
                    TreeGridNode lprNode = new TreeGridNode(i++, "lpr", HttpContext.GetGlobalResourceObject("MenuResources", "LPRLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					lprNode.AddAttribute("editable_visible", "no");
					lprNode.AddAttribute("labelvisible_visible", "no");	
					if (selChildNodes.Contains("lprunits"))
                    {						TreeGridNode lprUnitsNode = new TreeGridNode(i++, "lprunits", HttpContext.GetGlobalResourceObject("MenuResources", "Cameras", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-lprunit");
						lprUnitsNode.AddAttribute("editable_visible", "no");
						lprUnitsNode.AddAttribute("labelvisible_visible", "no");
						lprUnitsNode.AddAttribute("properties", "no");
						lprNode.AddChildNode(lprUnitsNode);
                    }
                    if (lprNode.Children.Count > 0)
                    {
					    grid.AddNode(lprNode);
                    }
                }

                if (omniaUserRights.UserCanAccess("AVL"))
                {
                    TreeGridNode avlNode = new TreeGridNode(i++, "avl", HttpContext.GetGlobalResourceObject("MenuResources", "AVLLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					avlNode.AddAttribute("editable_visible", "no");
					avlNode.AddAttribute("labelvisible_visible", "no");
					if (selChildNodes.Contains("vehicles"))
					{
						TreeGridNode vehiclesNode = new TreeGridNode(i++, "vehicles", HttpContext.GetGlobalResourceObject("MenuResources", "TrafficDataMeasuresVehiclesCountLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-policevehicle");
						vehiclesNode.AddAttribute("editable_visible", "no");
						vehiclesNode.AddAttribute("labelvisible_visible", "no");
						vehiclesNode.AddAttribute("properties", "no");
						avlNode.AddChildNode(vehiclesNode);
					}
					if (selChildNodes.Contains("areas"))
					{
						TreeGridNode areasNode = new TreeGridNode(i++, "areas", HttpContext.GetGlobalResourceObject("MenuResources", "OperatingAreas", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-areas-omnia");
						areasNode.AddAttribute("editable_visible", "no");
						areasNode.AddAttribute("labelvisible_visible", "no");
						areasNode.AddAttribute("properties", "yes");
						avlNode.AddChildNode(areasNode);
					}
					if (avlNode.Children.Count > 0)
					{
                        grid.AddNode(avlNode);
					}
                }

                // Emergency routes still need the system right checked here, and they appear only
                // when emergencyroutes is selected.
                if (omniaUserRights.UserCan("ACTIVATE_EMERGENCYROUTE", OmniaUserRights.OBJECT_TYPE.SYSTEM))
                {
					TreeGridNode greenStreetsNode = new TreeGridNode(i++, "greenstreets", HttpContext.GetGlobalResourceObject("MenuResources", "GreenStreetsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");	
					greenStreetsNode.AddAttribute("editable_visible", "no");
					greenStreetsNode.AddAttribute("labelvisible_visible", "no");
					if (selChildNodes.Contains("emergencyroutes")) 
					{
                        TreeGridNode emergencyRoutesNode = new TreeGridNode(i++, "emergencyroutes", HttpContext.GetGlobalResourceObject("MenuResources", "EmergencyRoutesLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-emergencyroute");
						emergencyRoutesNode.AddAttribute("editable_visible", "no");
						emergencyRoutesNode.AddAttribute("labelvisible_visible", "no");
						emergencyRoutesNode.AddAttribute("properties", "no");
						greenStreetsNode.AddChildNode(emergencyRoutesNode);
					}
					if (greenStreetsNode.Children.Count > 0)
					{
                        grid.AddNode(greenStreetsNode);
					}
                }

				if (omniaUserRights.UserCanAccess("EVENTS"))
				{
					// Selecting events adds the group straight away, before the event types are
					// fetched. The group can therefore be sent with no children.
					if (selChildNodes.Contains("events")) 
					{
						TreeGridNode eventsNode = new TreeGridNode(i++, "events", HttpContext.GetGlobalResourceObject("MenuResources", "EventsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
						eventsNode.AddAttribute("editable_visible", "no");
						eventsNode.AddAttribute("labelvisible_visible", "no");
						grid.AddNode(eventsNode);
						// sLang names the culture used to ask for event types. Its three-letter
						// ISO language name, uppercased, is the key the service receives; for
						// example, en-US gives ENG.
						CultureInfo culture = new CultureInfo(context.Request["sLang"]);
						WebDesktopApp.WS_Gartatro.WS_Gartatro oServiceWSGartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
						System.Data.DataTable dtblEventMacroTypes = oServiceWSGartatro.GetEventTypes(culture.ThreeLetterISOLanguageName.ToUpper());
						// When the service returns null or no rows, the events group stays without
						// children.
						if (dtblEventMacroTypes != null && dtblEventMacroTypes.Rows.Count > 0)
						{
							for (int z = 0; z < dtblEventMacroTypes.Rows.Count; z++)
							{
								string description = dtblEventMacroTypes.Rows[z]["translation"].ToString();
								// The translated text of each event type is both the label and the
								// reference suffix, with apostrophes replaced by the entity &#39;.
								// For example, Driver's report becomes the reference
								// eventType-Driver&#39;s report. Two types with the same
								// translation get the same reference.
								TreeGridNode eventMacroTypeNode = new TreeGridNode(i++, "eventType-" + description.Replace("'", "&#39;"), description.Replace("'", "&#39;"), "icon-area-omnia");
								eventMacroTypeNode.AddAttribute("editable_visible", "no");
								eventMacroTypeNode.AddAttribute("labelvisible_visible", "no");
								eventsNode.AddChildNode(eventMacroTypeNode);
							}
						}
					}
				}

                // Strategies appear for anyone with traffic control or VMS access, whatever
                // v_layers holds.
                if (omniaUserRights.UserCanAccess("TRAFFIC_CONTROL") || omniaUserRights.UserCanAccess("VMS"))
                {
                    TreeGridNode strategiesNode = new TreeGridNode(i++, "strategies", HttpContext.GetGlobalResourceObject("LayerSwitcher", "StrategiesLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					strategiesNode.AddAttribute("editable_visible", "no");
					strategiesNode.AddAttribute("labelvisible_visible", "no");
					grid.AddNode(strategiesNode);
                }
                // Service requests appear when any one of these six module rights is held. The
                // label is a fixed English string, not a resource.
                if (omniaUserRights.UserCanAccess("TRAFFIC_CONTROL") ||
                    omniaUserRights.UserCanAccess("CCTV") ||
                    omniaUserRights.UserCanAccess("VMS") ||
                    omniaUserRights.UserCanAccess("ENVIRONMENT") ||
                    omniaUserRights.UserCanAccess("LPR") ||
                    omniaUserRights.UserCanAccess("PARKINGS"))
                {
                    TreeGridNode srNode = new TreeGridNode(i++, "srequest", "Service Requests", "icon-area-omnia");
					srNode.AddAttribute("editable_visible", "no");
					srNode.AddAttribute("labelvisible_visible", "no");
					grid.AddNode(srNode);
                }

                // Corridor paths are listed when CorridorID holds a value other than -1 and the
                // user may access corridors. The value is passed to Convert.ToInt32, which throws
                // on non-numeric text.
                if (!string.IsNullOrEmpty(context.Request["CorridorID"]) && context.Request["CorridorID"] != "-1" && omniaUserRights.UserCanAccess("CORRIDOR"))
                {
					TreeGridNode greenStreetsNode = new TreeGridNode(i++, "paths", HttpContext.GetGlobalResourceObject("MenuResources", "Corridors", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
					greenStreetsNode.AddAttribute("editable_visible", "no");
					greenStreetsNode.AddAttribute("labelvisible", "no");
					
					grid.AddNode(greenStreetsNode);
					WebDesktopApp.WS_Corridor.WS_Corridor oWS_Corridor = new WS_Corridor.WS_Corridor();
					// Rows are handled in the order the service returns them, and that order
					// decides the nesting built below. Rows whose Visible column is false are
					// skipped and take no id.
					System.Data.DataTable pathObjects = oWS_Corridor.GetPathObjects(System.Convert.ToInt32(context.Request["CorridorID"]));
					// pathMainNode holds the main path placed last. mustAppend records that an
					// auxiliary path has been seen since then, so the next main path starts a new
					// top-level entry under the corridor node.
					TreeGridNode pathMainNode = null;
					bool mustAppend = false;
					if (pathObjects != null && pathObjects.Rows.Count > 0)
					{
						for (int z = 0; z < pathObjects.Rows.Count; z++)
						{
							if (System.Convert.ToBoolean(pathObjects.Rows[z]["Visible"]))
							{
								// The reference is path- followed by CorridorObjectID. The label
								// is the path name looked up by ObjectID, which costs one extra
								// service call per visible row.
								string pathObjectDescription = pathObjects.Rows[z]["CorridorObjectID"].ToString();
								string pathName = oWS_Corridor.GetPathName(System.Convert.ToInt32(pathObjects.Rows[z]["ObjectID"]));
								TreeGridNode greenStreetsChildNode = new TreeGridNode(i++, "path-" + pathObjectDescription.ToString(), pathName, "icon-path");
								greenStreetsChildNode.AddAttribute("editable_visible", "no");
								greenStreetsChildNode.AddAttribute("labelvisible_visible", "no");
								// An empty Auxiliary column marks a main path. Traced order: main
								// A, main B, auxiliary X, main C. A goes under the corridor node,
								// B under A, X under B, and C goes back under the corridor node
								// because X set mustAppend.
								if (pathObjects.Rows[z]["Auxiliary"].ToString() == "")
								{
									if (pathMainNode == null || mustAppend)
									{
										greenStreetsNode.AddChildNode(greenStreetsChildNode);
										pathMainNode = greenStreetsChildNode;
										mustAppend = false;
									}
									else
									{
										// getParentChild is called with the node's own reference,
										// so it returns pathMainNode itself at the first
										// comparison. The new main path therefore nests under the
										// previous one.
										TreeGridNode pathParent = getParentChild(pathMainNode, pathMainNode.Reference);
										pathParent.AddChildNode(greenStreetsChildNode);
										pathMainNode = greenStreetsChildNode;
									}
								}
								else
								{
									// An auxiliary path goes under the current main path. The flag
									// then sends the next main path back to the top level.
									mustAppend = true;
									TreeGridNode pathParent = getParentChild(pathMainNode, pathMainNode.Reference);
									pathParent.AddChildNode(greenStreetsChildNode);
								}
							}
						}
					}
                }

                // The cluster flag is parsed again here for the generic tree. The network layers
                // and the providers both depend on it.
                string iscluster = context.Request["iscluster"];
                bool result = false;

                bool flg = bool.TryParse(iscluster, out result);
                if (flg && result)
                {
                    // Network permissions come in two levels: level1.network gates the whole
                    // networks group, and level2 graph and state each gate one layer.
                    NetworkAccess.Permissions permissions = NetworkAccess.HasUserAccess(dtblResults._iUserID);
                    if (permissions.level1.network)
                    {
						TreeGridNode networksNode = new TreeGridNode(i++, "networks", HttpContext.GetGlobalResourceObject("LayerSwitcher", "NetworksLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
						networksNode.AddAttribute("editable_visible", "no");
						networksNode.AddAttribute("labelvisible_visible", "no");
						// The single selection entry network brings in both the graph layer and
						// the network state layer, each still subject to its own permission. The
						// state layer keeps the reference network.
						if (selChildNodes.Contains("network"))
						{
							if (permissions.level2.graph)
							{
								TreeGridNode graphNode = new TreeGridNode(i++, "graph", HttpContext.GetGlobalResourceObject("LayerSwitcher", "Graph", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-camera");
								graphNode.AddAttribute("editable_visible", "no");
								graphNode.AddAttribute("labelvisible_visible", "no");
								graphNode.AddAttribute("properties", "no");
								networksNode.AddChildNode(graphNode);
							}
							if (permissions.level2.state)
							{
								TreeGridNode trafficFlowNode = new TreeGridNode(i++, "network", HttpContext.GetGlobalResourceObject("LayerSwitcher", "NetworkState", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-camera");
								trafficFlowNode.AddAttribute("editable_visible", "no");
								trafficFlowNode.AddAttribute("labelvisible_visible", "no");
								trafficFlowNode.AddAttribute("properties", "no");
								networksNode.AddChildNode(trafficFlowNode);
							}
						}
                        
                        // The dark background needs only its selection entry and the level1
                        // network permission, not a level2 one.
                        if (selChildNodes.Contains("background"))
                        {
                            TreeGridNode darkBackgroundNode = new TreeGridNode(i++, "background", HttpContext.GetGlobalResourceObject("LayerSwitcher", "DarkBackgroundLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-camera");
                            darkBackgroundNode.AddAttribute("editable_visible", "no");
                            darkBackgroundNode.AddAttribute("labelvisible_visible", "no");
                            darkBackgroundNode.AddAttribute("properties", "no");
                            networksNode.AddChildNode(darkBackgroundNode);
                        }
                        // The group is added only when the permissions and the selection together
                        // left at least one layer in it.
                        if (networksNode.Children.Count > 0)
                        {
                            grid.AddNode(networksNode);
                        }
                    }

					// This condition is the reverse of the corridor test on CorridorID. Providers
					// are added only when no corridor is chosen, meaning the value is missing,
					// empty or -1, whatever the corridor right.
					if (string.IsNullOrEmpty(context.Request["CorridorID"]) || !(context.Request["CorridorID"] != "-1"))
					{
						//other layer providers
						GetTreeNodesFromProviders(ref i).ForEach(treeGridNode =>
						{
							// Provider groups with no children are dropped, but the ids they took
							// stay used.
							if (treeGridNode.Children.Count > 0)
							{
								grid.AddNode(treeGridNode);
							}
						});
					}
                }
            }
            else if (context.Request["days"] == null && context.Request["typeFilterEvent"] == null && context.Request["request"] == null)
            {
                int i = 1;
                // areaid must be present and an integer, or int.Parse throws. The edit right is
                // checked for that one area.
                bool flgEdit = omniaUserRights.UserCan("JUNCTIONVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM, int.Parse(context.Request["areaid"]));

				// All child layers of this tree are added without any module or object right
				// check; only the editable flag depends on the area right.
				TreeGridNode trafficControlNode = new TreeGridNode(i++, "trafficcontrol", HttpContext.GetGlobalResourceObject("MenuResources", "TrafficControl", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-area-omnia");
				TreeGridNode iv_controllersNode = new TreeGridNode(i++, "iv_controllers", HttpContext.GetGlobalResourceObject("MenuResources", "Controllers", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-intersection");
				// The editable attribute is written only when editing is allowed, and then its
				// value is yes. Without the right the attribute is absent rather than no. Every
				// layer in this tree has its label toggle shown.
				if (flgEdit) iv_controllersNode.AddAttribute("editable_visible", flgEdit ? "yes" : "no");
				iv_controllersNode.AddAttribute("labelvisible_visible", "yes");
				trafficControlNode.AddChildNode(iv_controllersNode);

				TreeGridNode iv_roadsideunitsNode = new TreeGridNode(i++, "iv_roadsideunits", HttpContext.GetGlobalResourceObject("MenuResources", "RoadsideUnitsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-roadsideunit");
				if (flgEdit) iv_roadsideunitsNode.AddAttribute("editable_visible", flgEdit ? "yes" : "no");
				iv_roadsideunitsNode.AddAttribute("labelvisible_visible", "yes");
				trafficControlNode.AddChildNode(iv_roadsideunitsNode);

				TreeGridNode lampsNode = new TreeGridNode(i++, "lamps", HttpContext.GetGlobalResourceObject("MenuResources", "LampsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-signalgroup");
				if (flgEdit) lampsNode.AddAttribute("editable_visible", flgEdit ? "yes" : "no");
				lampsNode.AddAttribute("labelvisible_visible", "yes");
				trafficControlNode.AddChildNode(lampsNode);

				TreeGridNode detectorsNode = new TreeGridNode(i++, "detectors", HttpContext.GetGlobalResourceObject("MenuResources", "Detectors", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-detector");
				if (flgEdit) detectorsNode.AddAttribute("editable_visible", flgEdit ? "yes" : "no");
				detectorsNode.AddAttribute("labelvisible_visible", "yes");
				trafficControlNode.AddChildNode(detectorsNode);

				TreeGridNode ioNode = new TreeGridNode(i++, "IO", HttpContext.GetGlobalResourceObject("MenuResources", "InputsOutputsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-IO");
				if (flgEdit) ioNode.AddAttribute("editable_visible", flgEdit ? "yes" : "no");
				ioNode.AddAttribute("labelvisible_visible", "yes");
				trafficControlNode.AddChildNode(ioNode);

				TreeGridNode iv_detectionunitsNode = new TreeGridNode(i++, "iv_detectionunits", HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetectionUnits", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-detection-unit");
				if (flgEdit) iv_detectionunitsNode.AddAttribute("editable_visible", flgEdit ? "yes" : "no");
				iv_detectionunitsNode.AddAttribute("labelvisible_visible", "yes");
				trafficControlNode.AddChildNode(iv_detectionunitsNode);
                // Priority requests are added when the PriorityReportsEnabled setting equals true
                // in any letter case. A missing setting leaves them out.
                if (System.Configuration.ConfigurationManager.AppSettings["PriorityReportsEnabled"] != null &&
                     System.Configuration.ConfigurationManager.AppSettings["PriorityReportsEnabled"].ToLower() == "true")
                {
					TreeGridNode priorityNode = new TreeGridNode(i++, "priority", HttpContext.GetGlobalResourceObject("MenuResources", "PRLabelRequest", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(), "icon-priority");
					priorityNode.AddAttribute("editable_visible", "no");
					priorityNode.AddAttribute("labelvisible_visible", "no");
					priorityNode.AddAttribute("properties", "no");
					trafficControlNode.AddChildNode(priorityNode);
                }
				// In this branch the traffic control group is always added.
				grid.AddNode(trafficControlNode);
            }

            // This request returns as soon as its JSON is written, so any tree built above is not
            // sent.
            if (context.Request["request"] != null)
            {
                WebDesktopApp.WS_Gartatro.WS_Gartatro oWS_Gartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
                int days = oWS_Gartatro.GetDaysPlannedInterval();
                // The reply pairs the planned days interval, as text, with the current event
                // filter type. Newtonsoft serializes the Tuple as an object with Item1 and Item2.
                string strResponse = Newtonsoft.Json.JsonConvert.SerializeObject(new Tuple<string, string>(days.ToString(), oWS_Gartatro.GetTypeFilterEvents()));

                context.Response.ContentType = "application/json";
                context.Response.Write(strResponse);
                return;
            }

            // Filter changes are written as system parameters, and an unknown filter name changes
            // nothing. The grid written afterwards is empty unless the request also selected a
            // tree type.
            if (context.Request["typeFilterEvent"] != null)
            {
                string typeFilterEvent = context.Request["typeFilterEvent"];
                switch (typeFilterEvent)
                {
                    case "onGoingEvents":
                        myWS_Configuration.UpdateSystemParameterValue("TypeFilterEvents", "onGoingEvents");
                        break;
                    case "eventsScheduledWithin":
                        // the window's length goes only to the parameter that GetDaysPlannedInterval reads back
                        if (context.Request["days"] != null && context.Request["systemParameterName"] == "MapEventPlanningInterval")
                        {
                            //calculo del rango
                            int daysEvent = -1;
                            // int.TryParse sets daysEvent to 0 when parsing fails, so a
                            // non-numeric days value stores an interval of 0 seconds.
                            int.TryParse(context.Request["days"], out daysEvent);
                            string systemParameterName = context.Request["systemParameterName"];
                            // Days are converted to seconds: 7 gives 7 * 86400 = 604800. Above
                            // 24855 days the int product wraps around in unchecked arithmetic.
                            string intervalDaysSeconds = (daysEvent * 60 * 60 * 24).ToString();

                            myWS_Configuration.UpdateSystemParameterValue(systemParameterName, intervalDaysSeconds);
                            myWS_Configuration.UpdateSystemParameterValue("TypeFilterEvents", "eventsScheduledWithin");
                        }
                        break;
                    case "eventsScheduledFromTo":
                        // Start and end are stored as whole seconds from now, and are negative
                        // when in the past; a start one hour ahead gives 3600. Without endDate,
                        // daysEnd stays -1 and the stored end is the text of DBNull.Value instead
                        // of a number.
                        int daysEnd = -1;
                        string dateStart = context.Request["startDate"];
                        // Now is turned into text and parsed back, which drops fractions of a
                        // second. Both conversions use the server's current culture, the same
                        // culture that parses startDate and endDate. startDate is required,
                        // because DateTime.Parse throws on a missing or unreadable value.
                        string dateNow = DateTime.Now.ToString();
                        // The cast to int truncates toward zero, so 90.7 seconds become 90.
                        int daysStart = (int)(DateTime.Parse(dateStart) - DateTime.Parse(dateNow)).TotalSeconds;
                        if (!string.IsNullOrEmpty(context.Request["endDate"]))
                        {
                            daysEnd = (int)(DateTime.Parse(context.Request["endDate"]) - DateTime.Parse(dateNow)).TotalSeconds;
                        }

                        myWS_Configuration.UpdateSystemParameterValue("TypeFilterEvents", "eventsScheduledFromTo");
                        myWS_Configuration.UpdateSystemParameterValue("EventsScheduledFrom", daysStart.ToString());
                        // A computed end of exactly -1 second is stored the same way as a missing
                        // end.
                        myWS_Configuration.UpdateSystemParameterValue("EventsScheduledTo", daysEnd == -1 ? DBNull.Value.ToString() : daysEnd.ToString());
                        break;
                }
            }
            json = grid.ToJSON();
            context.Response.ContentType = "application/json";
            context.Response.Write(json);
        }

        #region TreeNode From Providers
        /// <summary>
        /// Turns each top-level provider group into a tree node and numbers them from counter
        /// onward. Groups come in file order, with the extra group of loose providers last.
        /// </summary>
        private List<TreeGridNode> GetTreeNodesFromProviders(ref int counter)
        {
            var listTreeGridNode = new List<TreeGridNode>();
            // GetProviders reads the XML file again on every request that reaches this point.
            foreach (var provider in GetProviders())
            {
                listTreeGridNode.Add(GetTreeNodeFromGroupProvider(provider, ref counter));
            }

            return listTreeGridNode;
        }

        /// <summary>
        /// Numbers the tree in pre-order: the group takes the next id, then its subgroups
        /// recursively, then its own providers. Example from counter 20: a group holding one
        /// subgroup (with one provider) plus one provider of its own gets 20. The subgroup gets 21,
        /// its provider 22, the group's own provider 23, and counter ends at 24.
        /// </summary>
        private TreeGridNode GetTreeNodeFromGroupProvider(GroupProvider groupProvider, ref int counter)
        {
            var i = counter++;

            // A group reference is providers_ followed by its id, so it changes whenever the ids
            // before it change.
            var treeGridNode = new TreeGridNode(i, $"providers_{i}", groupProvider.Name, "icon-area-omnia");
            treeGridNode.AddAttribute("editable_visible", "no");
            treeGridNode.AddAttribute("labelvisible_visible", "no");
            foreach (GroupProvider groupChild in groupProvider.Groups)
            {
                treeGridNode.AddChildNode(GetTreeNodeFromGroupProvider(groupChild, ref counter));
            }
            foreach (Provider provider in groupProvider.Providers)
            {
                // Provider nodes use the code read from XML as their reference, and that code
                // carries the {prv} suffix.
                var childTreeGridNode = new TreeGridNode(counter++, provider.Code, provider.Name, "icon-camera");
                childTreeGridNode.AddAttribute("editable_visible", "no");
                childTreeGridNode.AddAttribute("labelvisible_visible", "no");
                childTreeGridNode.AddAttribute("properties", "no");
                treeGridNode.AddChildNode(childTreeGridNode);
            }
            return treeGridNode;
        }

        /// <summary>
        /// Depth-first search from n for the first node whose Reference equals the given value.
        /// Returns n itself when it matches, or null when nothing in the subtree does.
        /// </summary>
        private TreeGridNode getParentChild(TreeGridNode n, string Reference)
        {
            if (n.Reference == Reference)
                return n;

            foreach (TreeGridNode c in n.Children)
            {
                TreeGridNode result = getParentChild(c, Reference);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Returns the groups of the provider file, not the root group. These are the top-level
        /// groups in file order, then one group holding the providers placed directly under the
        /// root, labelled with the OtherProviders resource. A missing file gives an empty list.
        /// </summary>
        private List<GroupProvider> GetProviders()
        {
            GroupProvider groupProvider = new GroupProvider()
            {
                Name = "Main"
            };

            // The ProviderList setting overrides the default path. Either path is mapped to a disk
            // path by Server.MapPath.
            var providerList = ConfigurationManager.AppSettings["ProviderList"] != null ? ConfigurationManager.AppSettings["ProviderList"].ToString() : "../WebData/UI/map/providers.xml";

            if (File.Exists(HttpContext.Current.Server.MapPath(providerList)))
            {
                var doc = new XmlDocument();
                // With XmlResolver cleared, the loader does not fetch external DTDs or entities.
                doc.XmlResolver = null;

                // Load throws on malformed XML. Nothing in this method catches that exception, so
                // it reaches the request.
                doc.Load(HttpContext.Current.Server.MapPath(providerList));

                // Only a document element named providers is read. Any other root element leaves
                // the list empty.
                XmlNode root = doc.DocumentElement.SelectSingleNode($"/providers");
                if (root != null)
                {
                    ParseGroupProvider(ref groupProvider, root);
                }
            }                

            // The new group shares the root's provider list instance rather than a copy of it.
            if (groupProvider.Providers.Count > 0)
            {
                groupProvider.Groups.Add(new GroupProvider()
                {
                    Name = HttpContext.GetGlobalResourceObject("LayerSwitcher", "OtherProviders", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString(),
                    Providers = groupProvider.Providers
                });
            }

            return groupProvider.Groups;
        }

        /// <summary>
        /// Reads the group and provider elements directly under groupNode into groupProvider, and
        /// returns true when the loop finishes. Groups with the same resolved name at one level are
        /// merged: a repeated group element reuses the object found by name and parses into it. Any
        /// exception ends the loop and returns false, and what was added before it stays. A failed
        /// subgroup that already existed stays filled in place, but a new one is not added.
        /// </summary>
        private bool ParseGroupProvider(ref GroupProvider groupProvider, XmlNode groupNode)
        {
            bool result = false;

            try
            {

                foreach (XmlNode childNode in groupNode.ChildNodes)
                {
                    // Other element names, comments and text nodes are ignored.
                    if (childNode.Name == "group")
                    {
                        var groupName = GetGroupName(childNode.Attributes);
                        var groupProviderOld = groupProvider.Groups.Find(group => group.Name == groupName);
                        if (groupProviderOld == null)
                        {
                            groupProviderOld = new GroupProvider
                            {
                                Name = groupName
                            };
                        }

                        var providerGroup = groupProviderOld;
                        if (ParseGroupProvider(ref providerGroup, childNode))
                        {
                            if (groupProvider.Groups.Exists(group => group.Name == providerGroup.Name))
                            {
                                groupProvider.Groups[groupProvider.Groups.FindIndex(group => group.Name == providerGroup.Name)] = providerGroup;
                            }
                            else
                            {
                                groupProvider.Groups.Add(providerGroup);
                            }
                        }
                    }                
                    else if (childNode.Name == "provider")
                    {
                        Provider provider = GetProvider(childNode);
                        // GetProvider leaves Code null for disabled providers and for ones with
                        // neither code nor name, and this test skips them.
                        if (provider.Code != null) groupProvider.Providers.Add(provider);
                    }
                }

                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        private Provider GetProvider(XmlNode providerNode)
        {
            Provider provider = new Provider();

            // A present code gets {prv} appended; for example, radar becomes radar{prv}. A missing
            // code element gives an empty string, which is not null at the caller, so a provider
            // with only a name is still added with an empty code.
            var code = providerNode.SelectSingleNode("code") != null ? providerNode.SelectSingleNode("code").InnerText + "{prv}" : string.Empty;
            var name = providerNode.SelectSingleNode("name") != null ? providerNode.SelectSingleNode("name").InnerText : string.Empty;

            // A provider is kept only when its enabled element reads exactly true in lowercase; a
            // missing element counts as false. Visible defaults to true and is copied as text.
            var enabled = providerNode.SelectSingleNode("enabled") != null ? providerNode.SelectSingleNode("enabled").InnerText : "false";
            var visible = providerNode.SelectSingleNode("visible") != null ? providerNode.SelectSingleNode("visible").InnerText : "true";

            // Without a code or a name, or without enabled true, the returned provider keeps all
            // of its properties null.
            if (!string.IsNullOrEmpty(code) || !string.IsNullOrEmpty(name))
            {
                if (enabled == "true")
                {
                    provider.Code = code;
                    provider.Name = name;
                    provider.Visibility = visible;
                }
            }

            return provider;
        }

        private string GetGroupName(XmlAttributeCollection attributes)
        {
            // The label comes from the resource named by the class and key attributes, in the
            // session culture, when both attributes exist. Otherwise it is the label attribute,
            // and failing that the fixed text Undefined Label.
            return attributes["class"] != null && attributes["key"] != null ? HttpContext.GetGlobalResourceObject(attributes["class"].Value, attributes["key"].Value, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() : (attributes["label"] != null ? attributes["label"].Value : "Undefined Label");
        }

        /// <summary>
        /// One node of the provider tree. Both lists start empty so that parsing can add to them at
        /// once.
        /// </summary>
        private class GroupProvider
        {
            public string Name { get; set; }
            public List<Provider> Providers { get; set; } = new List<Provider>();
            public List<GroupProvider> Groups { get; set; } = new List<GroupProvider>();
        }

        /// <summary>
        /// A provider as read from XML. Code stays null unless the provider passed the checks in
        /// GetProvider.
        /// </summary>
        private class Provider
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Visibility { get; set; }
        }
        #endregion

        public bool IsReusable
        {
            get {
                return false;
            }
        }
    }

}
