using CommonLibrary;

/// <summary>
/// Summary description for Region
/// </summary>
public class Region : ExtComponent
{
    
    /// <summary>
    /// Values start at 1. Each carries the lowercase name given in its StringValue attribute.
    /// </summary>
    public enum WHERE {
        [StringValue("north")]
        North = 1,
        [StringValue("south")]
        South = 2,
        [StringValue("center")]
        Center = 3,
        [StringValue("west")]
        West = 4,
        [StringValue("east")]
        East = 5
    }

    private WHERE _Where;
    public WHERE Where
    {
        get { return _Where; }
        set { _Where = value; }
    }

	/// <summary>
	/// Defaults: collapsed, split, collapsible and auto-scroll on. Width, Height and MaximumSize
	/// are 50, MinimumSize is 0, Layout is empty.
	/// </summary>
	private string _Layout = "";
    private bool _TitleBar = true;
    private bool _Visible;
    private bool _Collapsed = true;
    private bool _Split = true;
    private bool _Collapsible = true;
    private bool _AutoScroll = true;
    private int _MinimumSize;
    private int _MaximumSize = 50;
    private int _Width = 50;
    private int _Height = 50;

    /// <summary>
    /// Visible has no default of its own; the constructor always sets it together with the
    /// position.
    /// </summary>
    public Region(WHERE Where, bool Visible)
	{
        _Where = Where;
        _Visible = Visible;
	}

    /// <summary>
    /// Possible values: 
    /// - fit (A layout that fits a panel's element to its configured size. So set width and height on center only else west / east / north / south will be distorted.)
    /// - card (Card Layout. Only one panel can be active at a time. States are interchaned programmatically.)
    /// - vbox (Vertical Box Layout. Panels are simply rendered vertically, one on top of the other.)
    /// - hbox (Horizontal Box Layout. Panels are simply rendered horizontally next to each other.)
    /// - auto (a simple layout for adding contained panels which will be sized according to any configured width or height setting.)
    /// </summary>
    public string Layout
    {
        get { return _Layout; }
        set { _Layout = value; }
    }

    public bool TitleBar
    {
        get { return _TitleBar; }
        // Any assignment also clears Title, whether the bar is turned on or off.
        set 
        { 
            _TitleBar = value; 
            Title = "";
        }
    }

    public bool Visible
    {
        get { return _Visible; }
        set { _Visible = value; }
    }

    public bool Collapsed
    {
        get { return _Collapsed; }
        set { _Collapsed = value; }
    }

    public bool Split
    {
        get { return _Split; }
        set { _Split = value; }
    }

    public bool Collapsible
    {
        get { return _Collapsible; }
        set { _Collapsible = value; }
    }

    public bool AutoScroll
    {
        get { return _AutoScroll; }
        set { _AutoScroll = value; }
    }

    public int MinimumSize
    {
        get { return _MinimumSize; }
        set { _MinimumSize = value; }
    }

    public int MaximumSize
    {
        get { return _MaximumSize; }
        set { _MaximumSize = value; }
    }

    public int Width
    {
        get { return _Width; }
        set { _Width = value; }
    }

    public int Height
    {
        get { return _Height; }
        set { _Height = value; }
    }

    /// <summary>
    /// The region's config object for the border layout of the page's viewport, e.g.
    /// {region:'west',title:"Areas",width:300,split:true,collapsible:true,collapsed:false,
    /// autoScroll:true,items:[myPanel]}. The center region takes no size, split or collapse
    /// settings; north and south take a height, west and east a width.
    /// </summary>
    public override string Render()
    {
        string where = StringValueAttribute.GetStringValue(_Where);
        string config = "{region:'" + where + "'";
        if (Title.Length > 0)
            config += ",title:" + Quote(Title);
        if (!_TitleBar)
            config += ",header:false";
        if (_Layout.Length > 0)
            config += ",layout:" + Quote(_Layout);
        config += ",autoScroll:" + (_AutoScroll ? "true" : "false");
        if (_Where != WHERE.Center)
        {
            if (_Where == WHERE.North || _Where == WHERE.South)
                config += ",height:" + _Height;
            else
                config += ",width:" + _Width;
            config += ",minSize:" + _MinimumSize + ",maxSize:" + _MaximumSize
                + ",split:" + (_Split ? "true" : "false")
                + ",collapsible:" + (_Collapsible ? "true" : "false")
                + ",collapsed:" + (_Collapsed ? "true" : "false");
        }
        return config + "," + RenderItems() + "}";
    }
}
