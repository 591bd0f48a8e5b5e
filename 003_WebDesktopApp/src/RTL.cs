/*
 * Wraps parentheses in HTML text with Unicode directional marks when the session's rtl flag is
 * set. It works either through an instance that reads the flag once or through static helpers that
 * read it on every call.
 */
using System.Web.SessionState;

/// <summary>
/// A simple class to manage right-to-left text
/// </summary>
public class RTL
{
    private HttpSessionState _session;
    private bool _useRTL;

    /// <summary>
    /// The flag is captured here, so a later EnableSupport or DisableSupport does not change this
    /// instance.
    /// </summary>
    public RTL(HttpSessionState session)
    {
        _session = session;
        _useRTL = IsSupported(_session);
    }    

    public string Fix(string tbfixed)
    {        
        return replaceRTLChars(tbfixed, _useRTL);
    }
   
    // STATIC METHODS...
    
    public static bool IsSupported(HttpSessionState session)
    {
        if (session["rtl"] == null)
        {
            return false;
        }

        return (bool)session["rtl"];
    }

    public static void EnableSupport(HttpSessionState session)
    {
        session["rtl"] = true;
    }

    public static void DisableSupport(HttpSessionState session)
    {
        session["rtl"] = false;
    }    

    public static string Fix(string tbfixed, HttpSessionState session)
    {       
        return replaceRTLChars(tbfixed, IsSupported(session));
    }
    
    private static string replaceRTLChars(string tbfixed, bool rtl)
    {
        if (rtl)
        {
            // Each ( gets a right-to-left embedding mark before it and each ) a pop directional
            // formatting mark, so a(b) becomes a&#x202B;(b&#x202C;).
            return tbfixed.Replace("(","&#x202B;(").Replace(")","&#x202C;)");
        }

        return tbfixed;
    }

}
