using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;

/// <summary>
/// IReadOnlySessionState lets handlers read the session without taking its exclusive lock, but
/// session writes do not persist.
/// </summary>
public abstract class OmniaBaseHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
{
    #region Public methods

    /// <summary>
    /// One instance serves many requests, so derived handlers must keep no per-request state in
    /// fields.
    /// </summary>
    public bool IsReusable
    {
        get
        {
            return true;
        }
    }

    public virtual void ProcessRequest(HttpContext context)
    {
        if (HttpContext.Current.Session["currentUser"] == null)
        {
            bool isExport = false;
            // True only for a value bool.TryParse accepts as true, such as "true" or "True";
            // missing or other values give false.
            isExport = bool.TryParse(context.Request["exportOG"]?.ToString(), out isExport) && isExport;

            // The userID and sessionID pair is checked only for export requests, and only when the
            // session has no user.
            if (!isExport || !CheckUserSessionForExport(context))
                Util.ReturnUnauthorized(context);
        }
        OMNIAPage.MyInitializeCulture(context.Session, context.Request);
    }

    #endregion Public methods

    #region Private methods

    // Consente di effettuare un export di un Observable Grid aprendo il link in una nuova scheda: in questo caso non c'è la HttpContext.Current.Session["currentUser"]
    // Quindi, in questo modo, faccio entrambi i controlli all'apertura di una nuova scheda per questo export (con i parametri apposta).
    private bool CheckUserSessionForExport(HttpContext context)
    {
        bool checkResult = false;
        // Both parameters must be present, otherwise the result is false.
        if (context.Request["userID"]!=null && context.Request["sessionID"] != null)
        {
            var wsAccess = new WS_Access2();
            int userId = -1;
            string sessionId = context.Request["sessionID"].ToString();
            // On a parse failure TryParse sets userId to 0, not -1.
            int.TryParse(context.Request["userID"]?.ToString(), out userId);
            // controllo anche la sessionID per maggior sicurezza e per evitare che vadano a buon fine delle richieste con userID=-1
            checkResult = wsAccess.CheckCurrentAccessByUserAndSession(userId, sessionId);
        }
        return checkResult;
    }

    #endregion Private methods
}
