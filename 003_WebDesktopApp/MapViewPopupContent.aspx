<%@ Page Language="C#" AutoEventWireup="true" Inherits="MapViewPopupContent" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>OMNIA</title>
</head>
<body id="MasterBody" runat="server">
<form id="form1" runat="server">
    <asp:Panel ID="panelStatus" runat="server" Visible="false">
        <asp:Panel ID="panelControllerStatus" runat="server" Visible="false">
            <table id="tableControllerStatus" runat="server">
                <tr id="controllerCodeRow" runat="server">
                    <td><asp:Literal ID="_controllerCode" runat="server" /></td>
                    <td><asp:Label ID="controllerExternalCode" runat="server" /></td>
                </tr>
                <tr id="controllerStatusRow" runat="server">
                    <td><asp:Literal ID="_controllerStatus" runat="server" /></td>
                    <td><asp:Label ID="controllerStatus" runat="server" /></td>
                </tr>
                <tr id="controllerOpModeRow" runat="server">
                    <td><asp:Literal ID="_controllerOp" runat="server" /></td>
                    <td><asp:Label ID="controllerOperationMode" runat="server" /></td>
                </tr>
                <tr id="controllerPlanRow" runat="server">
                    <td><asp:Literal ID="_controllerPlan" runat="server" /></td>
                    <td><asp:Label ID="controllerPlan" runat="server" /></td>
                </tr>
                <tr id="roadsideUnitExternalCodeRow" runat="server">
                    <td><asp:Literal ID="_roadsideUniteCode" runat="server" /></td>
                    <td><asp:Label ID="roadsideUnitExternalCode" runat="server" /></td>
                </tr>
                <tr id="roadsideUnitStatusRow" runat="server">
                    <td><asp:Literal ID="_roadsideStatus" runat="server" /></td>
                    <td><asp:Label ID="roadsideUnitStatus" runat="server" /></td>
                </tr>
                <tr id="controllerModelRow" runat="server">
                    <td><asp:Literal ID="_controllerModel" runat="server" /></td>
                    <td><asp:Label ID="controllerType" runat="server" /></td>
                </tr>
                <tr id="controllerContractorRow" runat="server">
                    <td><asp:Literal ID="_controllerContractor" runat="server" /></td>
                    <td><asp:Label ID="controllerContractor" runat="server" /></td>
                </tr>
                <tr id="controllerResponsibleRow" runat="server">
                    <td><asp:Literal ID="_controllerResponsible" runat="server" /></td>
                    <td><asp:Label ID="controllerResponsible" runat="server" /></td>
                </tr>
                <tr id="controllerIntersectionTypeRow" runat="server">
                    <td><asp:Literal ID="_controllerIntersecType" runat="server" /></td>
                    <td><asp:Label ID="controllerIntersectionType" runat="server" /></td>
                </tr>
                <tr id="roadsideUnitTypeRow" runat="server">
                    <td><asp:Literal ID="_roadsideUnitModel" runat="server" /></td>
                    <td><asp:Label ID="roadsideUnitType" runat="server" /></td>
                </tr>
                <tr id="roadsideUnitPlanRow" runat="server">
                    <td><asp:Literal ID="_roadsideunitPlan" runat="server" /></td>
                    <td><asp:Label ID="roadsideUnitPlan" runat="server" /></td>
                </tr>
                <tr id="TrControllerRoad" runat="server">
                    <td><asp:Literal ID="_trControllerRoadName" runat="server" /></td>
                    <td><asp:Label ID="controllerRoadName" runat="server" /></td>
                </tr>
                <tr id="Tr4" runat="server">
                    <td><asp:Literal ID="_controllerLatitude" runat="server" /></td>
                    <td><asp:Label ID="controllerCoordinateY" runat="server" /></td>
                </tr>
                <tr id="Tr3" runat="server">
                    <td><asp:Literal ID="_controllerLongitude" runat="server" /></td>
                    <td><asp:Label ID="controllerCoordinateX" runat="server" /></td>
                </tr>
                <tr id="controllerLastUpdateRow" runat="server">
                    <td><asp:Literal ID="_controllerLastUpdate" runat="server" /></td>
                    <td><asp:Label ID="controllerLastUpdate" runat="server" /></td>
                </tr>
                <tr id="roadsideUnitLastUpdateRow" runat="server">
                    <td><asp:Literal ID="_RSULastUpdate" runat="server" /></td>
                    <td><asp:Label ID="roadsideUnitLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelDetectionUnitStatus" runat="server" Visible="false">
            <table id="tableDetectionUnitStatus" runat="server">
                <tr id="Tr1" runat="server">
                    <td><asp:Literal ID="Literal1" runat="server" /></td>
                    <td><asp:Label ID="DetectionUnitCode" runat="server" /></td>
                </tr>
                <tr id="Tr2" runat="server">
                    <td><asp:Literal ID="Literal2" runat="server" /></td>
                    <td><asp:Label ID="DetectionUnitStatus" runat="server" /></td>
                </tr>
                <tr id="Tr7" runat="server">
                    <td><asp:Literal ID="Literal7" runat="server" /></td>
                    <td><asp:Label ID="DetectionUnitModel" runat="server" /></td>
                </tr>
                <tr id="TrDetectionRoad" runat="server">
                    <td><asp:Literal ID="_trDetectionRoad" runat="server" /></td>
                    <td><asp:Label ID="DetectionRoadName" runat="server" /></td>
                </tr>
                <tr id="Tr6" runat="server">
                    <td><asp:Literal ID="Literal58" runat="server" /></td>
                    <td><asp:Label ID="DetectionUnitCoordinateY" runat="server" /></td>
                </tr>
                <tr id="Tr5" runat="server">
                    <td><asp:Literal ID="Literal57" runat="server" /></td>
                    <td><asp:Label ID="DetectionUnitCoordinateX" runat="server" /></td>
                </tr>
                <tr id="Tr13" runat="server">
                    <td><asp:Literal ID="Literal13" runat="server" /></td>
                    <td><asp:Label ID="DetectionUnitLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelDetectorStatus" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="_detectorCode" runat="server" /></td>
                    <td><asp:Label ID="det_MaintenanceCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_progressID" runat="server" /></td>
                    <td><asp:Label ID="det_ProgressID" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorModel" runat="server" /></td>
                    <td><asp:Label ID="det_Type" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorStatus" runat="server" /></td>
                    <td><asp:Label ID="det_Status" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorControllerCode" runat="server" /></td>
                    <td><asp:Label ID="det_ControllerCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorControllerStatus" runat="server" /></td>
                    <td><asp:Label ID="det_ControllerStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorLatitude" runat="server" /></td>
                    <td><asp:Label ID="det_coordinateY" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorLongitude" runat="server" /></td>
                    <td><asp:Label ID="det_coordinateX" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorLastUpdate" runat="server" /></td>
                    <td><asp:Label ID="det_LastUpdate" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_detectorControllerLastUpdate" runat="server" /></td>
                    <td><asp:Label ID="det_ControllerLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelLampStatus" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="_lampCode" runat="server" /></td>
                    <td><asp:Label ID="lamp_Code" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_lampProgressID" runat="server" /></td>
                    <td><asp:Label ID="lamp_SignalGroup" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_lampControllerCode" runat="server" /></td>
                    <td><asp:Label ID="lamp_ControllerCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_lampControllerStatus" runat="server" /></td>
                    <td><asp:Label ID="lamp_ControllerStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_lampLastUpdate" runat="server" /></td>
                    <td><asp:Label ID="lamp_LastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelBusStopStatus" runat="server" Visible="false">
        </asp:Panel>
        <asp:Panel ID="panelVMSStatus" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Label ID="Code" runat="server" /></td>
                    <td><asp:Label ID="CodeValue" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Snapshot" runat="server" /></td>
                    <td><asp:Panel ID="SnapshotVMSPanel" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Image ID="SnapshotVMS" runat="server" /></td>
                    <td><asp:Label ID="vmsStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="vmsStatusValue" runat="server" /></td>
                    <td><asp:Label ID="Source" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="SourceValue" runat="server" /></td>
                    <td><asp:Label ID="Priority" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="PriorityValue" runat="server" /></td>
                    <td><asp:Label ID="DateStart" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="DateStartValue" runat="server" /></td>
                    <td><asp:Label ID="DateEnd" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="DateEndValue" runat="server" /></td>
                </tr>
                <tr id="TrVmsRoad" runat="server">
                    <td><asp:Literal ID="_vmsRoadName" runat="server" /></td>
                    <td><asp:Label ID="VMSRoadName" runat="server" /></td>
                    <td><asp:Label ID="Label3" runat="server" /></td>
                    <td><asp:Label ID="VMSCoordinateY" runat="server" /></td>
                    <td><asp:Label ID="Label1" runat="server" /></td>
                    <td><asp:Label ID="VMSCoordinateX" runat="server" /></td>
                    <td><asp:Label ID="LastUpdateVMS" runat="server" /></td>
                    <td><asp:Label ID="LastUpdateVMSValue" runat="server" /></td>
                </tr>
                <tr id="brightnessID" runat="server">
                    <td><asp:Label ID="VMSBrightness" runat="server" /></td>
                    <td><asp:Label ID="VMSBrightnessValue" runat="server" /></td>
                    <td><asp:Label ID="ControlMode" runat="server" /></td>
                    <td><asp:Label ID="ControlModeValue" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelStreelighStatus" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal19" runat="server" /></td>
                    <td><asp:Label ID="streetlightControllerCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal31" runat="server" /></td>
                    <td><asp:Label ID="streetlightModel" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_LuminaireModel" runat="server" /></td>
                    <td><asp:Label ID="streetlightLuminaireModel" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_StreetLightLocation" runat="server" /></td>
                    <td><asp:Label ID="streetlightLocation" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal4" runat="server" /></td>
                    <td><asp:Label ID="streetlightStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_Dimming" runat="server" /></td>
                    <td><asp:Label ID="streetlightDimming" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_StreetlightAverageConsumption" runat="server" /></td>
                    <td><asp:Label ID="streetlightAverageConsumption" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal14" runat="server" /></td>
                    <td><asp:Label ID="streetlightLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelBusStatus" runat="server" Visible="false">
        </asp:Panel>
        <asp:Panel ID="panelParkingHouseStatus" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal68" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseParkingCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal5" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_parkinhouseOccupancy" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseOccupancy" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_parkinhouseSpaces" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseSpaces" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_parkinhouseReservedSpaces" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseReservedSpaces" runat="server" /></td>
                </tr>
                <tr id="TrPhRoad" runat="server">
                    <td><asp:Literal ID="_parkingHouseRoadName" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseRoadName" runat="server" /></td>
                    <td><asp:Literal ID="Literal64" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseCoordinateY" runat="server" /></td>
                    <td><asp:Literal ID="Literal63" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseCoordinateX" runat="server" /></td>
                    <td><asp:Literal ID="Literal15" runat="server" /></td>
                    <td><asp:Label ID="parkinhouseLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelParkingVMSStatus" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="_parkingvmsCode" runat="server" /></td>
                    <td><asp:Label ID="parkingvmsCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal29" runat="server" /></td>
                    <td><asp:Label ID="parkingvmsModel" runat="server" /></td>
                </tr>
                <tr>
                    <td id="parkingvmsContentContainer" runat="server"></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal6" runat="server" /></td>
                    <td><div id="parkingvmsContent" runat="server"></div></td>
                </tr>
                <tr id="TrPvmsRoad" runat="server">
                    <td><asp:Literal ID="_parkingvmsRoadName" runat="server" /></td>
                    <td><asp:Label ID="parkingvmsRoadName" runat="server" /></td>
                    <td><asp:Literal ID="Literal62" runat="server" /></td>
                    <td><asp:Label ID="parkingvmsCoordinateY" runat="server" /></td>
                    <td><asp:Literal ID="Literal61" runat="server" /></td>
                    <td><asp:Label ID="parkingvmsCoordinateX" runat="server" /></td>
                    <td><asp:Literal ID="Literal16" runat="server" /></td>
                    <td><asp:Label ID="parkingvmsLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelCamera" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal20" runat="server" /></td>
                    <td><asp:Label ID="cameraCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="SnapshotLabel" runat="server" /></td>
                    <td><asp:Image ID="SnapshotValue" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal30" runat="server" /></td>
                    <td><asp:Label ID="cameraModel" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal8" runat="server" /></td>
                    <td><asp:Label ID="cameraStatus" runat="server" /></td>
                </tr>
                <tr id="TrCameraRoad" runat="server">
                    <td><asp:Literal ID="_cameraRoadNameField" runat="server" /></td>
                    <td><asp:Label ID="cameraRoadName" runat="server" /></td>
                    <td><asp:Literal ID="Literal52" runat="server" /></td>
                    <td><asp:Label ID="cameraCoordinateY" runat="server" /></td>
                    <td><asp:Literal ID="Literal49" runat="server" /></td>
                    <td><asp:Label ID="cameraCoordinateX" runat="server" /></td>
                    <td><asp:Literal ID="Literal17" runat="server" /></td>
                    <td><asp:Label ID="cameraLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelEnvironmentSensor" runat="server" Visible="false">
            <table id="tableEnvironmentSensor" runat="server">
                <tr>
                    <td><asp:Literal ID="Literal21" runat="server" /></td>
                    <td><asp:Label ID="environmentsensorCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal23" runat="server" /></td>
                    <td><asp:Label ID="environmentsensorDescription" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal9" runat="server" /></td>
                    <td><asp:Label ID="environmentsensorStatus" runat="server" /></td>
                </tr>
                <tr id="TrEnvSensRoad" runat="server">
                    <td><asp:Literal ID="_envRoadName" runat="server" /></td>
                    <td><asp:Label ID="environmentsensorRoadName" runat="server" /></td>
                    <td><asp:Literal ID="Literal54" runat="server" /></td>
                    <td><asp:Label ID="environmentsensorCoordinateY" runat="server" /></td>
                    <td><asp:Literal ID="Literal53" runat="server" /></td>
                    <td><asp:Label ID="environmentsensorCoordinateX" runat="server" /></td>
                    <td><asp:Literal ID="Literal24" runat="server" /></td>
                    <td><asp:Label ID="environmentsensorMeasureTime" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelLprUnit" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal22" runat="server" /></td>
                    <td><asp:Label ID="lprunitCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal25" runat="server" /></td>
                    <td><asp:Label ID="lprunitModel" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal10" runat="server" /></td>
                    <td><asp:Label ID="lprunitStatus" runat="server" /></td>
                </tr>
                <tr id="TrLprRoad" runat="server">
                    <td><asp:Literal ID="_lprRoadName" runat="server" /></td>
                    <td><asp:Label ID="lprunitLastRoadName" runat="server" /></td>
                    <td><asp:Literal ID="Literal56" runat="server" /></td>
                    <td><asp:Label ID="lprunitLastCoordinateY" runat="server" /></td>
                    <td><asp:Literal ID="Literal55" runat="server" /></td>
                    <td><asp:Label ID="lprunitLastCoordinateX" runat="server" /></td>
                    <td><asp:Literal ID="Literal11" runat="server" /></td>
                    <td><asp:Label ID="lprunitLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelVehicle" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal26" runat="server" /></td>
                    <td><asp:Label ID="vehicleCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal36" runat="server" /></td>
                    <td><asp:Label ID="vehicleDescription" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal37" runat="server" /></td>
                    <td><asp:Label ID="vehicleType" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal35" runat="server" /></td>
                    <td><asp:Label ID="vehicleStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal34" runat="server" /></td>
                    <td><asp:Label ID="vehicleLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelIncident" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal27" runat="server" /></td>
                    <td><asp:Label ID="incidentCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal28" runat="server" /></td>
                    <td><asp:Label ID="incidentDescription" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal33" runat="server" /></td>
                    <td><asp:Label ID="incidentStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal32" runat="server" /></td>
                    <td><asp:Label ID="incidentTime" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelCentroid" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal38" runat="server" /></td>
                    <td><asp:Label ID="centroidCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal41" runat="server" /></td>
                    <td><asp:Label ID="centroidDescription" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal40" runat="server" /></td>
                    <td><asp:Label ID="centroidInFlow" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal39" runat="server" /></td>
                    <td><asp:Label ID="centroidOutFlow" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal69" runat="server" /></td>
                    <td><asp:Label ID="centroidLastUpdate" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal70" runat="server" /></td>
                    <td><asp:Label ID="centroidTimeSlot" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal71" runat="server" /></td>
                    <td><asp:Label ID="centroidDay" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelGartatroEventModel" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal42" runat="server" /></td>
                    <td><asp:Label ID="mistieventmodelName" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal66" runat="server" /></td>
                    <td><asp:Label ID="mistieventmodelCode" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal43" runat="server" /></td>
                    <td><asp:Label ID="mistieventmodelDescription" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal44" runat="server" /></td>
                    <td><asp:Label ID="mistieventmodelType" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal45" runat="server" /></td>
                    <td><asp:Label ID="mistieventmodelSubtype" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal12" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelvalfrom" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal18" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelvalto" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal46" runat="server" /></td>
                    <td><asp:Label ID="mistieventmodelSeverity" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal3" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelSource" runat="server" /></td>
                </tr>
                <tr id="meAssignee" runat="server">
                    <td><asp:Literal ID="Literal67" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelAssignee" runat="server" /></td>
                    <td><asp:Literal ID="Literal72" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelReliability" runat="server" /></td>
                </tr>
                <tr id="meRoadname" runat="server">
                    <td><asp:Literal ID="Literal65" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelRoadName" runat="server" /></td>
                    <td><asp:Literal ID="Literal60" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelCoordinateY" runat="server" /></td>
                    <td><asp:Literal ID="Literal59" runat="server" /></td>
                    <td><asp:Label ID="misticeventmodelCoordinateX" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelPath" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="Literal47" runat="server" /></td>
                    <td><asp:Label ID="path_Name" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal48" runat="server" /></td>
                    <td><asp:Label ID="path_Len" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal51" runat="server" /></td>
                    <td><asp:Label ID="path_Speed" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="Literal50" runat="server" /></td>
                    <td><asp:Label ID="path_TT" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelExternalAsset" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="litExternalAsset" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelServiceRequestStatus" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="lblSrAssetID" runat="server" /></td>
                    <td><asp:Label ID="txtSrAssetID" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrFrameworkZone" runat="server" /></td>
                    <td><asp:Label ID="txtSrFrameworkZone" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrStartDate" runat="server" /></td>
                    <td><asp:Label ID="txtSrStartDate" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrIncidentID" runat="server" /></td>
                    <td><asp:Label ID="txtSrIncidentID" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrCRMSID" runat="server" /></td>
                    <td><asp:Label ID="txtSrCRMSID" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrShortDescription" runat="server" /></td>
                    <td><asp:Label ID="txtSrShortDescription" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrLongDescription" runat="server" /></td>
                    <td><asp:Label ID="txtSrLongDescription" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrSource" runat="server" /></td>
                    <td><asp:Label ID="txtSrSource" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrStatus" runat="server" /></td>
                    <td><asp:Label ID="txtSrStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrLastUpdate" runat="server" /></td>
                    <td><asp:Label ID="txtSrLastUpdate" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="lblSrUrgency" runat="server" /></td>
                    <td><asp:Label ID="txtSrUrgency" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelTunnel" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Label ID="tunnelCode" runat="server" /></td>
                    <td><asp:Label ID="tunnelStatus" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="tunnelOpMode" runat="server" /></td>
                    <td><asp:Label ID="activeScenario" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="tunnelLatitude" runat="server" /></td>
                    <td><asp:Label ID="tunnelLongitude" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="tunnelLastUpdate" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="panelEventNotes" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Literal ID="litEventNotes" runat="server" /></td>
                </tr>
            </table>
    </asp:Panel>
    <asp:Panel ID="panelAlarms" runat="server" Visible="false">
        <asp:Panel ID="panelControllerAlarms" runat="server" Visible="false">
            <div id="panelControllerAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelBusStopAlarms" runat="server" Visible="false">
        </asp:Panel>
        <asp:Panel ID="panelVMSAlarms" runat="server" Visible="false">
            <div id="panelVMSAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelStreetlightAlarms" runat="server" Visible="false">
        </asp:Panel>
        <asp:Panel ID="panelBusAlarms" runat="server" Visible="false">
        </asp:Panel>
        <asp:Panel ID="panelParkingHouseAlarms" runat="server" Visible="false">
            <div id="panelParkingHouseAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelParkingVMSAlarms" runat="server" Visible="false">
            <div id="panelParkingVMSAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelCameraAlarms" runat="server" Visible="false">
            <div id="panelCameraAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelRoadsideUnitAlarms" runat="server" Visible="false">
            <div id="panelRoadsideUnitAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelEnvironmentSensorAlarms" runat="server" Visible="false">
            <div id="panelEnvironmentSensorAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelLprUnitAlarms" runat="server" Visible="false">
            <div id="panelLprUnitAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelDetectionUnitAlarms" runat="server" Visible="false">
            <div id="panelDetectionUnitAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelVehicleAlarms" runat="server" Visible="false">
            <div id="panelVehicleAlarmsContent" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelTunnelsAlarms" runat="server" Visible="false">
            <div id="panelTunnelAlarmsContent" runat="server"></div>
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="panelWorkOnSite" runat="server" Visible="false">
            <table id="tableWorkOnSiteEmpty" runat="server">
                <tr>
                    <td><asp:Literal ID="_noActiveWorkOnSite" runat="server" /></td>
                </tr>
            </table>
            <table id="tableWorkOnSite" runat="server">
                <tr>
                    <td><asp:Literal ID="_workOnSiteStartDate" runat="server" /></td>
                    <td><asp:Label ID="workOnSiteStartDate" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_workOnSiteEndDate" runat="server" /></td>
                    <td><asp:Label ID="workOnSiteEndDate" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_workOnSiteNote" runat="server" /></td>
                    <td><asp:Label ID="workOnSiteNote" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Literal ID="_workOnSiteAlarmsBlock" runat="server" /></td>
                    <td><asp:Label ID="workOnSiteAlarmsBlock" runat="server" /></td>
                </tr>
            </table>
    </asp:Panel>
    <asp:Panel ID="panelControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Label ID="noControlDataLabel" runat="server" /></td>
                </tr>
            </table>
        <asp:Panel ID="panelControllerControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Repeater ID="panelControllerControlApplications" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelDetectionUnitControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Repeater ID="panelDetectionUnitControlAplications" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelVMSControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Repeater ID="panelVMSControlApplications" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelParkingHouseControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Repeater ID="panelParkingHouseControlApplications" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelEnvironmentSensorControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Repeater ID="panelEnvironmentSensorControlAplications" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelStreelighControl" runat="server" Visible="false">
            <div id="streetLightContentControl" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelBusControl" runat="server" Visible="false">
            <div id="busContentControl" runat="server"></div>
        </asp:Panel>
        <asp:Panel ID="panelCameraControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Repeater ID="panelCameraControlApplications" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelLprUnitControl" runat="server" Visible="false">
            <table>
                <tr>
                    <td><asp:Repeater ID="panelLprUnitControlApplications" runat="server" /></td>
                </tr>
            </table>
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="panelEngagedVehicles" runat="server" Visible="false">
            <div id="panelEngagedVehiclesContent" runat="server"></div>
    </asp:Panel>
    <asp:Panel ID="panelEmergency" runat="server" Visible="false">
            <div id="panelEmergencyContent" runat="server"></div>
    </asp:Panel>
</form>
</body>
</html>
