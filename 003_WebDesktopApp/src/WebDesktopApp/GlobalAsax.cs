namespace WebDesktopApp
{
    using System;
    using System.Web;

    /// <summary>
    /// Every hook is empty, so application, error and session events get no custom handling here.
    /// </summary>
    public class GlobalAsax : System.Web.HttpApplication
    {
        void Application_Start(object sender, EventArgs e) { }

        void Application_End(object sender, EventArgs e) { }

        void Application_Error(object sender, EventArgs e) { }

        void Session_Start(object sender, EventArgs e) { }

        void Session_End(object sender, EventArgs e) { }
    }
}
