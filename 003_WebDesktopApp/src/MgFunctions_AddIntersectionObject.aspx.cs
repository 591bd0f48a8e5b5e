/*
 * Runs in a popup that lets the user place one object of a given type. On first load it lists the
 * objects of that type that have no position yet, along with the symbols available for the type.
 * The arrow buttons page through the symbols, and Insert passes the choice to the parent window by
 * script. Between postbacks, state lives in ViewState (type, symbol list, index, chosen id). The
 * intersection id and the list of objects already moved come from Session. ConvertType maps
 * between runtime class names and the lowercase type keys used in the query string.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_Topology;
using CommonLibrary;
using System.Reflection;

public partial class MgFunctions_AddIntersectionObject : System.Web.UI.Page
{
    /// <summary>
    /// Type of object to add, e.g. Lamp, Controller, Detector, etc.
    /// </summary>
    public string ObjectType
    {
        // Holds the lowercase key from the "type" query value, such as "loop", which is compared
        // with ConvertType of class names.
        get { return (string)ViewState["ObjectType"]; }
        set { ViewState["ObjectType"] = value; }
    }

    /// <summary>
    /// An array with pairs of strings, each pair to contain object id and relative path to symbol
    /// </summary>
    public ArrayList Symbols
    {
        get
        {
            // Each entry is a string[2] of {symbol id, link name}; the value is null until
            // LoadAvaiableSymbols runs.
            return (ArrayList)ViewState["Symbols"];
        }
        set
        {
            ViewState["Symbols"] = value;
        }
    }

    /// <summary>
    /// Index to current symbol in Symbols array
    /// </summary>
    public int CurrentSymbolIndex
    {
        // -1 means no symbol has been shown yet; the first SelectNextSymbol moves it to 0.
        get { return ViewState["CurrentSymbolIndex"] == null ? -1 : (int)ViewState["CurrentSymbolIndex"]; }
        set { ViewState["CurrentSymbolIndex"] = value; }
    }

    /// <summary>
    /// Currently selected Object Id.
    /// </summary>
    public string CurrentObjectID
    {
        get { return (string)ViewState["CurrentObjectID"]; }
        set { ViewState["CurrentObjectID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without a "type" value nothing is loaded, and the controls keep their markup
            // defaults.
            ObjectType = Request["type"];
            if (ObjectType != null)
            {
                LoadAvaiableObjects(ObjectType);
                LoadAvaiableSymbols(ObjectType);
                // The dropdown, the Insert button and the "no objects" label switch together,
                // depending on whether any unplaced object was found.
                lbObjects.Visible = lbObjects.Items.Count > 0;
                lbNoObjects.Visible = !lbObjects.Visible;
                btInsert.Visible = lbObjects.Visible;
                
            }
        }
    }

    protected void LoadAvaiableSymbols(string ObjectType)
    {
        Symbols = new ArrayList();

        WS_Topology2 topology = new WS_Topology2();
        // The service takes the class-style name, so "loop" is converted to "Detector" before the
        // call.
        string[] avaiableSymbols = topology.GetUISymbols(ConvertType(ObjectType));

        for (int i = 0; i < avaiableSymbols.Length; i++)
        {
            Symbol symbol = (Symbol)OmniaUIObject.CreateObject(avaiableSymbols[i]);                      
            string sId = symbol.objectId.ToString();
            string sLinkName = symbol._LinkName;
            string[] pair = new string[2] { sId, sLinkName };
            Symbols.Add(pair);
        }

        // The arrows are shown only when there are at least two symbols to page through.
        btNext.Visible = (Symbols.Count > 1);
        btPrevious.Visible = btNext.Visible;

        // Moves the index from -1 to 0 and shows the first symbol.
        SelectNextSymbol();
    }

    protected void DisplaySymbol()
    {
        // Inserts "_noinfo" before the extension of the link name, and the image then uses
        // "_style" instead: "lamp.png" becomes "lamp_noinfo.png", and the preview shows
        // "lamp_style.png". Replace acts on every "noinfo" in the path.
        string path = this.ResolveUrl(".")+"/../Symbols/"+((String[])Symbols[CurrentSymbolIndex])[1];
        path = path.Substring(0, path.LastIndexOf('.')) + "_noinfo" + path.Substring(path.LastIndexOf('.'));
        imObject.ImageUrl = path.Replace("noinfo", "style");
        string css = "/Symbols/" + ((String[])Symbols[CurrentSymbolIndex])[1];
        css = css.Substring(0, css.LastIndexOf('.')) + "_noinfo" + css.Substring(css.LastIndexOf('.'));

        try
        {
            // The file is loaded only to size the preview at 70% of its height, so 100 px shows as
            // 70. If the file cannot be read, Insert is disabled so that no symbol without an
            // image can be chosen.
            using (System.Drawing.Image y = System.Drawing.Image.FromFile(Server.MapPath(imObject.ImageUrl)))
            {
                imObject.Height = new Unit(y.Height-(y.Height*0.3));
            }
            btInsert.Enabled = true;
        }
        catch (Exception ee)
        {
            //image is missing
            Logger.Debug(ee.Message);
            btInsert.Enabled = false;
        }
    }

    protected void SelectNextSymbol()
    {
        if (Symbols.Count>0)
        {
            // Steps forward and clamps at the last index: with 3 symbols, moving on from index 2
            // stays at 2.
            CurrentSymbolIndex = CurrentSymbolIndex + 1;
            CurrentSymbolIndex = CurrentSymbolIndex >= Symbols.Count-1 ? Symbols.Count-1 : CurrentSymbolIndex;
            DisplaySymbol();
        }
    }

    protected void SelectPreviousSymbol()
    {
        if (Symbols.Count>0)
        {
            // Steps back and clamps at 0.
            CurrentSymbolIndex = CurrentSymbolIndex-1;
            CurrentSymbolIndex = CurrentSymbolIndex <= 0 ? 0 : CurrentSymbolIndex;
            DisplaySymbol();
        }
    }

    protected void Arrow_Click(object sender, ImageClickEventArgs e)
    {
        // CommandArgument 1 is the previous arrow and 2 the next; any other value does nothing.
        switch (int.Parse(((ImageButton)sender).CommandArgument))
        {
            case 1:
                SelectPreviousSymbol();
                break;
            case 2:
                SelectNextSymbol();
                break;
            default: break;
        }
    }

    protected void LoadAvaiableObjects(string ObjectType)
    {
        // Session["_iIntersectionId"] must already hold the intersection id as an int.
        ArrayList avaiableObjects = this.GetAvaiableObjects((int)Session["_iIntersectionId"], ObjectType);
        
        for (int i = 0; i<avaiableObjects.Count; i++)
        {
            OmniaUIObject obj = (OmniaUIObject)avaiableObjects[i];

            //http://msdn.microsoft.com/en-us/library/7w2sway1.aspx
            string objectType = obj.GetType().ToString();
            object myObject = Convert.ChangeType(obj, obj.GetType());
                // Reflection finds GetDescription and GetObjectId on each object's runtime type,
                // so every listed class needs both as parameterless methods. The description
                // becomes the item text and the id its value.
                MethodInfo theMethodInfo = obj.GetType().GetMethod("GetDescription");

                MethodInfo getId = obj.GetType().GetMethod("GetObjectId");

                string desc = (string)theMethodInfo.Invoke(myObject, null);
                int id = (int)getId.Invoke(myObject, null);

                lbObjects.Items.Add(new ListItem(desc, id.ToString()));
        }
    }

    /// <summary>
    /// Checks wether an object already exists in session[ModifiedObjects] array
    /// </summary>
    /// <param name="ObjectID">objectType_objectId</param>
    /// <param name="retElement">the matching elements in the array</param>
    /// <returns></returns>
    protected bool AlreadyExists(string ObjectID, out object[] retElement)
    {
        // Each entry of Session["ModifiedObjects"] is read as object[]: [0] is the "type_id" key,
        // [1] the type, and [2] and [3] the x and y position. The type is compared with the page's
        // ObjectType property.
        ArrayList array = (ArrayList)Session["ModifiedObjects"];
        retElement = null;
        bool found = false;

        for (int i = 0; i < array.Count; i++)
        {
            object[] element = (object[])array[i];
            if (element[0].ToString() == ObjectID && element[1].ToString() == ObjectType)
            {
                retElement = element;
                found = true;
                break;
            }
        }

        return found;
    }

    protected ArrayList GetAvaiableObjects(int intersectionId, string objectType)
    {
        //get controllerids
        WS_Topology2 topology = new WS_Topology2();
        // Gathers every object of every controller linked to the intersection, and only then
        // filters them.
        string[] controllers = topology.GetControllersFromIntersectionRoadsideUnit(intersectionId);

        ArrayList objList = new ArrayList();

        for (int i=0; i<controllers.Length; i++)
        {
            OmniaUIObject controller= OmniaUIObject.CreateObject(controllers[i]);
            int controllerId = ((Controller)controller).GetObjectId();
            string[] objects = topology.GetControllerObjectList(controllerId);            

            foreach (string o in objects)
            {
                OmniaUIObject obj = OmniaUIObject.CreateObject(o);
                objList.Add(obj);
            }
        }

        ArrayList avaiableObjects = new ArrayList();
        //if x's and y's are 0, the object is considered "inactive", so we should list it
        for (int i = 0; i < objList.Count; i++)
        {
            OmniaUIObject obj = objList[i] as OmniaUIObject;

            string type = obj.GetType().Name;
            double x = obj._posX;
            double y = obj._posY;
            int id = obj.objectId;    

            // Class names are converted to keys, so a Detector object matches the type "loop".
            if (ConvertType(type)==objectType)
            {
                object[] rowO;
                // A position from the session list overrides the stored one, so an object the
                // client has already moved is not offered again.
                if (AlreadyExists(objectType+"_"+id.ToString(), out rowO))
                {
                    //moved -> override location
                    x = double.Parse(rowO[2].ToString());
                    y = double.Parse(rowO[3].ToString());
                }

                // Only objects still at (0,0) are offered.
                if (x==0 && y==0)
                {
                    avaiableObjects.Add(obj);
                }
            }
        }

        return avaiableObjects;
    }

    /// <summary>
    /// Maps in both directions; any other input gives an empty string, which matches no object.
    /// </summary>
    protected string ConvertType(string source)
    {
        string target = "";

        switch (source)
        {
            case "Controller": target = "controller"; break;
            case "Detector": target = "loop"; break;
            case "Lamp": target = "lamp"; break;
            case "RoadsideUnit": target = "roadsideUnit"; break;

            case "controller": target = "Controller"; break;
            case "loop": target = "Detector"; break;
            case "lamp": target = "Lamp"; break;
            case "roadsideUnit": target = "RoadsideUnit"; break;
            default: break;
        }

        return target;
    }


    protected void btInsert_Click(object sender, EventArgs e)
    {
        // The dropdown value is the object id set in LoadAvaiableObjects.
        int id = int.Parse(lbObjects.SelectedValue);
        string description = lbObjects.SelectedItem.Text.ToString();        
        CurrentObjectID = ObjectType + "_" + id.ToString();
        // Switches from the "_style" preview back to the "_noinfo" file that the parent will draw.
        string path = this.imObject.ImageUrl.Replace("style", "noinfo");
        // A "." decimal separator keeps the script numbers valid whatever the server culture;
        // 120.5 is written as "120.50".
        System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
        nfi.NumberDecimalSeparator = ".";

        // 100 x 100 is used when the image cannot be read.
        double width=100;
        double height=100;

        try
        {
            using (System.Drawing.Image y = System.Drawing.Image.FromFile(Server.MapPath(path)))
            {
                width = y.PhysicalDimension.Width;
                height = y.PhysicalDimension.Height;
            }
        }
        catch (Exception ee)
        {
            Logger.Debug(ee.Message);
        }

        // String arguments are JavaScript-escaped. The call passes id, type, description, 0,
        // width, height and path, then hides the parent's panel.
        ScriptManager.RegisterStartupScript(upPanel, this.GetType(), "AddObject",
            "window.parent.AddObject('" + id.ToString() + "','" + HttpUtility.JavaScriptStringEncode(ObjectType) + "','" +
            HttpUtility.JavaScriptStringEncode(description) + "',0," +
            width.ToString("F2", nfi) + "," + height.ToString("F2", nfi) + ",'" + HttpUtility.JavaScriptStringEncode(path) + "');" +
            "parent.pnAddObject.hide();", true);
    }
}
