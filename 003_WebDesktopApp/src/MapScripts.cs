using System.Collections;
using System.Linq;
using System.Web;

/// <summary>
/// Client script for the actions offered on the objects of a map or an intersection.
/// </summary>
public class MapScripts
{
    /// <summary>
    /// Declares, for each function the session user holds on controllers, the areas where they
    /// hold it (OMNIA_ACTION_AREAS['CODE'] = [area ids]), which the object menus check before
    /// offering an action, and whether the actions are offered on a map (onMap) or on a single
    /// intersection.
    /// </summary>
    public string GetActionScript(bool onMap)
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session);
        string script = "var OMNIA_ACTIONS_ON_MAP = " + (onMap ? "true" : "false") + "; var OMNIA_ACTION_AREAS = {};";
        foreach (string function in rights.GetRights().Keys.Cast<string>().OrderBy(k => k))
        {
            ArrayList areas = rights.getAreasIdWhereUserCan(function, OmniaUserRights.OBJECT_TYPE.CONTROLLER);
            if (areas.Count > 0)
                script += " OMNIA_ACTION_AREAS[" + HttpUtility.JavaScriptStringEncode(function, true) + "] = [" + string.Join(",", areas.Cast<int>().Distinct()) + "];";
        }
        return script;
    }
}
