using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    public partial class LogbookHandler : IHttpHandler, IRequiresSessionState
    {
    }
}
