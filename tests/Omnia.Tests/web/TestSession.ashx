<%@ WebHandler Language="C#" Class="TestSession" %>
// Test helper, not part of the application: WebHostFixture copies it into 003's web root while the
// web tests run and deletes it afterwards. It puts what a login leaves in the session (the user,
// his culture and his rights) without SQL Server: GET TestSession.ashx?functions=A,B&user=op
// (&mapserver=N also chooses the map server, as the desktop does at login)
using System.Data;
using System.Web;
using System.Web.SessionState;

public class TestSession : IHttpHandler, IRequiresSessionState
{
    public bool IsReusable { get { return false; } }

    public void ProcessRequest(HttpContext context)
    {
        var user = new WebDesktopApp.WS_Access.User
        {
            _iUserID = int.Parse(context.Request["id"] ?? "1"),
            _strUsername = context.Request["user"] ?? "operator",
            _strFirstName = "Test", _strLastName = "Operator", _strDomain = "", _strEMail = "",
            _strDefaultWebPage = "", _strPassword = "", _strAuthenticationToken = "", _bEnabled = true,
            _vUserRoles = new string[0],
        };
        var rights = new DataTable();
        rights.Columns.Add("FunctionCode");
        rights.Columns.Add("AreaID", typeof(int));
        rights.Columns.Add("ObjectTypeID", typeof(int));
        foreach (var f in (context.Request["functions"] ?? "").Split(','))
            if (f.Length > 0) rights.Rows.Add(f, 1, (int)OmniaUserRights.OBJECT_TYPE.SYSTEM);
        var userRights = new OmniaUserRights();
        userRights.LoadRights(rights);
        userRights.StoreRightsInSession(context.Session);
        context.Session["currentUser"] = user;
        context.Session["Culture"] = "en-US";
        if (context.Request["mapserver"] != null) WebDesktopApp.Global.SwitchMapServer(int.Parse(context.Request["mapserver"]));
        context.Response.ContentType = "text/plain";
        context.Response.Write("session of " + user._strUsername);
    }
}
