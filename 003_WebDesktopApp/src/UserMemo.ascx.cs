using System;
using System.Linq;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Controls_UserMemo : System.Web.UI.UserControl
{
    // variables to store the Maximum amount of recentrs/favorites to be stored for the session/user.
    int MaxRecents = 100;
    int MaxFavorites = 100;


    public void AddRecent(string type, string url, string title)
    {
        // read recents from session variable.
        ArrayList recents = new ArrayList();
        if (Session["recents"] != null)
        {
            recents = (ArrayList)Session["recents"];
        }

        // only add the item if its distinct.
        if (!AlreadyExists(title, recents))
        {
            // if the amount of useritems in the recents list equal or exceeds the Master selection criteria
            if (recents.Count == MaxRecents)
            {
                // remove the last item
                recents.RemoveAt((MaxRecents - 1));
            }

            // add the new item.
            recents.Insert(0, GetItem(type, url, title));
        }

        // write back to session variable
        Session["recents"] = recents;

        // refresh
        FillRecents();

    }

    /* 
     * Adds the record to the database.
     */
    public void AddFavorite(string type, string url, string title)
    {
        // read favorites from session variable
        ArrayList favorites = new ArrayList();
        if (Session["favorites"] != null)
        {
            favorites = (ArrayList)Session["favorites"];
        }

        // check if the item exists already and if there is place to store the item.
        if (!AlreadyExists(title, favorites) && favorites.Count <= MaxFavorites)
        {
            // insert item in the Database.
            WebDesktopApp.WS_Access.WS_Access2 WSA = new WebDesktopApp.WS_Access.WS_Access2();

            int iUserID = UserID();
            WSA.InsertUserFavorite(iUserID, type, title, url);
        }

        // refresh screen 
        FillFavorites();
    }

    public void RemoveFavorite(string type, string url, string title)
    {
        // remove item from Database
        WebDesktopApp.WS_Access.WS_Access2 WSA = new WebDesktopApp.WS_Access.WS_Access2();

        int iUserID = UserID();
        WSA.RemoveUserFavorite(iUserID, type, title, url);
    }


    private bool AlreadyExists(string title, ArrayList elements)
    {
        // loop over the elements and check title values.
        foreach (Hashtable obj in elements)
        {
            if ((string)obj["title"] == title)
            {
                return true;
            }
        }
        return false;
    }




    /* 
     * produce a hashtable item.
     */
    public static Hashtable GetItem(string type, string url, string title)
    {
        return new Hashtable
		{
			{"type", type},
			{"url", url},
			{"title", title}
		};
    }



    /* Returns the script to initialize the client id's of the controls for server side scripting. */
    protected string GetinitScript()
    {
        // page calls the server side methods, for passing a client id to the controls that should be identified the client side.
        string script = @"
			var fldURL = '" + this.fldURL.ClientID + @"';
			var fldType = '" + this.fldType.ClientID + @"';
			var fldTitle = '" + this.fldTitle.ClientID + @"';
			var fldAction = '" + this.fldAction.ClientID + @"';
		";
        return script;
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Detect postbacks due to server side method calls.
        if (IsPostBack)
        {
            switch (this.fldAction.Text)
            {
                case "addRecent":
                    {
                        AddRecent(this.fldType.Text, this.fldURL.Text, this.fldTitle.Text);
                        break;
                    }
                case "addFavorite":
                    {
                        AddFavorite(this.fldType.Text, this.fldURL.Text, this.fldTitle.Text);
                        break;
                    }
                case "removeFavorite":
                    {
                        RemoveFavorite(this.fldType.Text, this.fldURL.Text, this.fldTitle.Text);
                        break;
                    }
            }
        }

        // Establish the event dependencies for the item data bound events that arise from the repeaters in
        // the controls.
        this.recentItems.ItemDataBound += new RepeaterItemEventHandler(this.recents_ItemDataBound);
        this.favoriteItems.ItemDataBound += new RepeaterItemEventHandler(this.favorites_ItemDataBound);

        // register the client ids of the fields for the client script
        if (!IsPostBack)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "memoInit", GetinitScript(), true);
        }

        // Get memo's from the database and records from the session variable and fill in this control.
        FillMemos();

    }

    /*
     * retrieves the recent memo's from the session variable
     */
    protected void FillRecents()
    {
        // get items from the session variable: Cloned for this control aparte.
        ArrayList userRecents = new ArrayList();
        if (Session["recents"] != null)
        {
            userRecents = (ArrayList)((ArrayList)Session["recents"]).Clone();
        }

        // fill the remaining slots with empty values
        for (int i = userRecents.Count; i < MaxRecents; ++i)
        {
            // at most 10 memo's will hold at least 10rows
            if (userRecents.Count >= 10)
            {
                break;
            }
            userRecents.Add(GetItem("", "", ""));
        }


        // bind the items to the datasource.
        this.recentItems.DataSource = userRecents;
        this.recentItems.DataBind();
    }

    /*
     * retrieves the favorites stored in the database and binds them to this control
     */
    protected void FillFavorites()
    {

        // retreive items from Database
        ArrayList userFavorites = new ArrayList();

        WebDesktopApp.WS_Access.WS_Access2 WSA = new WebDesktopApp.WS_Access.WS_Access2();

        int iUserID = UserID();
        string[][] a_favorites = WSA.GetUserFavorites(iUserID);
        for (int i = 0; i < a_favorites.Length; ++i)
        {
            userFavorites.Add(GetItem(a_favorites[i][0], a_favorites[i][2], a_favorites[i][1]));
        }


        // fill the empty area's with empty strings
        for (int i = userFavorites.Count; i < MaxFavorites; ++i)
        {
            if (userFavorites.Count >= 10)
            {
                break;
            }
            userFavorites.Add(GetItem("", "", ""));
        }


        // bind the remaining list to the data source
        this.favoriteItems.DataSource = userFavorites;
        this.favoriteItems.DataBind();

        // save the favorites in the session variable for use in other pages.
        Session["favorites"] = userFavorites;
    }


    /* 
     * Fills the memo's.
     */
    public void FillMemos()
    {
        FillRecents();
        FillFavorites();
    }

    /* Triggers when the contents of the recents list are loaded */
    protected void recents_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // prepare a data bound item for the gui by adding image references to it.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Add class odd to the alternate items.
            if (e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ((HtmlTableCell)e.Item.FindControl("lnbItemContainer")).Attributes["class"] = "odd";
            }
            else
            {
                ((HtmlTableCell)e.Item.FindControl("lnbItemContainer")).Attributes["class"] = "";
            }


            string sType = (string)((Hashtable)e.Item.DataItem)["type"];
            if (sType != "")
            {
                // cast to a html control
                HtmlControl icon = (HtmlControl)e.Item.FindControl("lnbItemicon");
                icon.Attributes["class"] = icon.Attributes["class"] + " " + sType + "-small";

                // cast the item to a linkbutton.
                LinkButton lnb = (LinkButton)e.Item.FindControl("lnbItem");
                lnb.Text = HttpUtility.HtmlEncode((string)((Hashtable)e.Item.DataItem)["title"]);
                lnb.ToolTip = (string)((Hashtable)e.Item.DataItem)["title"];
                lnb.OnClientClick = "openRecent('" + Util.ToJSString(sType) + "','" + Util.ToJSString((string)((Hashtable)e.Item.DataItem)["title"]) + "','" + Util.ToJSString((string)((Hashtable)e.Item.DataItem)["url"]) + "');return false;";
            }
        }
    }

    /* 
     * Triggers when the contents of the favorites list are loaded.
     */
    protected void favorites_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        recents_ItemDataBound(sender, e);

        // insert the onmouse down event in the item.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string sType = (string)((Hashtable)e.Item.DataItem)["type"];
            if (sType != "")
            {
                // cast the item to a linkbutton.
                LinkButton lnb = (LinkButton)e.Item.FindControl("lnbItem");
                lnb.Attributes["onmousedown"] = "showFavoritesMenu(event,'" + Util.ToJSString(sType) + "','" + Util.ToJSString((string)((Hashtable)e.Item.DataItem)["title"]) + "','" + Util.ToJSString((string)((Hashtable)e.Item.DataItem)["url"]) + "');";
            }
        }
    }

    public int UserID()
    {
        WebDesktopApp.WS_Access.User currUser = (WebDesktopApp.WS_Access.User)Session["currentUser"];

        if (currUser != null)
        {
            return currUser._iUserID;
        }
        // Without a logged-in user no one's favorites are read or written: the request is answered as unauthorized.
        Util.ReturnUnauthorized(Context);
        return 0;
    }

    /// <summary>
    /// Determines whether [is RTL].
    /// </summary>
    public bool isRTL()
    {
        return RTL.IsSupported(Session);
    }
}
