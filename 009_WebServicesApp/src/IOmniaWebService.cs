using System;
using System.Collections.Generic;
using System.ServiceModel;

/// <summary>
/// WCF contract of OmniaWebService: the equipment of a controller or an intersection.
/// </summary>
[ServiceContract]
public interface IOmniaWebService
{
    [OperationContract]
    void DoWork();

    [OperationContract]
    Omnia.Server.Models.TrafficLightController GetController(Guid guid);

    [OperationContract]
    Omnia.Server.Models.Intersection GetIntersection(Guid guid);

    [OperationContract]
    List<Omnia.Server.Models.DetectionUnit> GetDetectionUnits(Guid intersectionGuid);
}
