/*
 * A plain data holder: three public fields pair a controller ID and an object ID with a
 * description string, with no methods or behaviour of its own.
 */
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Data.SqlClient;
using Tdo;


using CommonLibrary;
using System.Data.SqlTypes;
using Newtonsoft.Json;
using AccessLibrary;
using System.Net.Mail;
using System.Net.Security;
using System.Data.Common;
using OmniaBaseLibrary;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

using System.Xml.Serialization;
using OmniaTDO;


public class WS_ObjectDetails
{
    public int _iControllerID;
    public int _iObjectID;
    public string _strDescription;
}
