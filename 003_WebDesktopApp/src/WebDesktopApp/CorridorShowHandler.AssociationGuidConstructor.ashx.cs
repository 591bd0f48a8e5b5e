/*
 * Declares the nested AssociationGUID class inside the partial CorridorShowHandler and gives it an
 * explicit parameterless constructor that does nothing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for CorridorShowHandler
    /// </summary>
    public partial class CorridorShowHandler : OmniaBaseHandler
    {
        public partial class AssociationGUID
        {
            public AssociationGUID()
            {

            }
        }
    }
}
