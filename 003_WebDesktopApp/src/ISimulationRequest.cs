using System.Collections.Generic;

/// <summary>
/// A request answered by name through a SwitchManager: the JSON answer for the request's
/// parameters.
/// </summary>
public interface IBaseGetRequest
{
    string GetBackJson(IDictionary<string, string> paramiters);
}

/// <summary>
/// The simulation grids and panels SimulationOverviewHandler answers by class name.
/// </summary>
public interface ISimulationRequest : IBaseGetRequest
{
}
