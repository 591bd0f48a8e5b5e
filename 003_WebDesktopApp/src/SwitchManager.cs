/*
 * Sends a request name to a handler object. The constructor scans every type in every loaded
 * assembly and creates one instance of each non-interface type assignable to T, using its
 * parameterless constructor. Each instance is keyed by its short type name. ProcessRequest calls
 * GetBackJson on the instance named by request and returns its JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using Newtonsoft.Json;
using WebDesktopApp;
using WebDesktopApp.WS_TrafficData;

public class SwitchManager<T> where T:IBaseGetRequest
{
    private readonly Dictionary<string, T> _availableResponses;

    public SwitchManager()
    {
        var type = typeof (T);
        Dictionary<string, T> availableResponses = new Dictionary<string, T>();
        // Types are keyed by short name only, so two matching types with the same name in
        // different namespaces make Add throw ArgumentException.
        foreach (var p in AppDomain.CurrentDomain.GetAssemblies().SelectMany(s=>s.GetTypes()).Where(p=>type.IsAssignableFrom(p) && !p.IsInterface))
        {
            availableResponses.Add(p.Name,(T)Activator.CreateInstance(p));
        }

        _availableResponses = availableResponses;
    }

    public String ProcessRequest(string request, IDictionary<string, string> paramiters)
    {
        // An unknown request name throws KeyNotFoundException. The name KpiGrid reaches the
        // KpiGrid instance.
        return _availableResponses[request].GetBackJson(paramiters);
    }
}
