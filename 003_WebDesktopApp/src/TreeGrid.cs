/*
 * Builds the JSON data for a tree grid from a list of root nodes and their children. ToJSON first
 * numbers every node with nested-set left and right values. It then writes all nodes into one flat
 * array in depth-first order, each object carrying its id, level, parent id, left and right
 * bounds, leaf flag and any extra string attributes. TreeGridNode keeps the parent link and level
 * in step as children are added through AddChildNode.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

using System.Text;

/// <summary>
/// Summary description for TreeGrid
/// </summary>
public class TreeGrid
{
    private List<TreeGridNode> _nodes;
    
    public TreeGrid()
    {
        _nodes = new List<TreeGridNode>();
    }

    public void AddNode( TreeGridNode node )
    {
        _nodes.Add(node);
    }

    public List<TreeGridNode> Nodes()
    {
        return _nodes;    
    }

    public string ToJSON()
    {
        StringBuilder sb = new StringBuilder();

        // Numbering restarts from 1 on each call, so nodes added since an earlier call still get
        // correct values.
        PopulateTreeValues();

        sb.Append("[");

        foreach (TreeGridNode n in _nodes)
        {
            sb.Append(GetJSONnode(n));
            
            if (n.Children.Count > 0)
            {
                sb.Append(WalkJSONnode(n));
            }                       
        }
        
        // Every object is written with a trailing comma, and the last one is trimmed here. With no
        // nodes the builder holds only [, so the output is [].
        if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);

        sb.Append("]");

        return sb.ToString();
    }

    private string WalkJSONnode(TreeGridNode node )
    {
        StringBuilder sb = new StringBuilder();
        foreach (TreeGridNode child in node.Children)
        {            
            if ( child.Children.Count > 0)
            {                
                WalkJSONnode(child);
            }            
        }
        return sb.ToString();
    }

    private string GetJSONnode(TreeGridNode node)
    {
        StringBuilder xml = new StringBuilder();

        xml.Append("{\"_id\":");
        xml.Append(node.ID);
        xml.Append(", \"_level\":");
        xml.Append(node.Level);
        xml.Append(", \"ref\":\"");
        xml.Append(EscapeJSON(node.Reference));
        xml.Append("\", \"name\":\"");
        xml.Append(EscapeJSON(node.Name));
        xml.Append("\", \"labelvisible\": false");
        xml.Append(", \"visible\": true, \"editable\": false, \"_parent\":");
        // Roots give null and children give the numeric id of their parent, which lets the client
        // rebuild the hierarchy from the flat list.
        xml.Append(node.Parent != null ? node.Parent.ID.ToString() : "null" );
        xml.Append(", \"_lft\":");
        xml.Append(node.Left);
        xml.Append(", \"_rgt\":");
        xml.Append(node.Right);
        xml.Append(", \"iconclass\":\"");
        xml.Append(node.IconClass != null ? node.IconClass : "" );
        xml.Append("\", \"_is_leaf\":");
        xml.Append(node.Children.Count > 0 ? "false" : "true");

        // Extra attributes are always written as JSON strings, after the fixed fields.
        foreach (KeyValuePair<string, string> kvp in node.Attributes)
        {
            xml.Append(", \"" + EscapeJSON(kvp.Key) +  "\":\"");
            xml.Append(EscapeJSON(kvp.Value));
            xml.Append("\"");
        }
        
        xml.Append("},");

        // Children are written directly after their parent, so the flat array lists each node
        // before all of its descendants.
        if (node.Children.Count > 0)
        {
            foreach (TreeGridNode n in node.Children)
            {
                xml.Append(GetJSONnode(n));
            }
        }

        return xml.ToString();
    }

    private static string EscapeJSON(string s)
    {
        if (s == null) return "";
        StringBuilder sb = new StringBuilder(s.Length);
        foreach (char c in s)
        {
            if (c == '"') sb.Append("\\\"");
            else if (c == '\\') sb.Append("\\\\");
            else if (c == '\n') sb.Append("\\n");
            else if (c == '\r') sb.Append("\\r");
            else if (c == '\t') sb.Append("\\t");
            else if (c < ' ') sb.Append("\\u" + ((int)c).ToString("x4"));
            else sb.Append(c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Nested-set numbering: one counter goes up on entering and on leaving each node. Roots A and
    /// C, with B as A's child, give A 1-4, B 2-3 and C 5-6, so a node's descendants are exactly
    /// those whose bounds lie inside its own.
    /// </summary>
    private void PopulateTreeValues()
    {
        int value = 0;

        for (int i = 0; i < _nodes.Count; i++)
        {
            TreeGridNode node = _nodes[i];

            value++;
            node.Left = value;

            if (node.Children.Count > 0)
            {
                value = WalkTree(ref node, value);
            }

            value++;
            node.Right = value;
        }
    }

    /// <summary>
    /// Returns the last number used inside this subtree so the caller continues counting from
    /// there.
    /// </summary>
    private int WalkTree(ref TreeGridNode node, int value)
    {
        for (int i = 0; i < node.Children.Count; i++)
        {
            TreeGridNode child = node.Children[i];
            value++;
            child.Left = value;

            if (child.Children.Count > 0)
            {
                value = WalkTree(ref child, value);
            }

            value++;
            child.Right = value;
        }

        return value;
    }
}

public class TreeGridNode
{
    private string _name = string.Empty;
    private string _reference = string.Empty;
    private int _id;
    /// <summary>
    /// Roots keep level 1, and AddChildNode sets each child's level from its parent.
    /// </summary>
    private int _level = 1;
    private int _left;
    private int _right;
    private TreeGridNode _parent = null;
    private string _iconClass = null;
    private List<TreeGridNode> _children;
    private Dictionary<string, string> _attributes;

    public int ID
    {
        get { return _id; }
        set { _id = value; }
    }

    public string Name
    {
        get { return _name; }
        set { _name = value; }
    }

    public int Left
    {
        get { return _left; }
        set { _left = value; }
    }

    public int Right
    {
        get { return _right; }
        set { _right = value; }
    }

    public TreeGridNode Parent
    {
        get { return _parent; }
        set { _parent = value; }
    }

    public string IconClass
    {
        get { return _iconClass; }
        set { _iconClass = value; }
    }

    public List<TreeGridNode> Children
    {
        get { return _children; }
    }

    public Dictionary<string, string> Attributes
    {
        get { return _attributes; }
    }

    public TreeGridNode(int id, string reference, string name, string iconclass)
    {
        _children = new List<TreeGridNode>();
        this.ID = id;
        this.Name = name;
        this.Reference = reference;        
        this.IconClass = iconclass;
        _attributes = new Dictionary<string, string>();
    }

    public void AddAttribute(string key, string value)
    {
        // Dictionary.Add throws on a key that is already present, so each attribute name can be
        // added only once per node.
        _attributes.Add(key, value);
    }

    /// <summary>
    /// The parent and level are set before the node is stored. For example, adding to a level-1
    /// node makes the child level 2 and the child's existing children level 3.
    /// </summary>
    public void AddChildNode(TreeGridNode node)
    {
        node.Parent = this;
        UpdateLevels(node);
        _children.Add(node);
    }
    
    private void UpdateLevels(TreeGridNode node)
    {
        node.Level = this.Level + 1;
        node.Children.ForEach(children =>
        {
            children.Level = this.Level + 2;
        });        
    }

    public string Reference
    {
        get { return _reference;  }
        set { _reference = value; }
    }

    public int Level
    {
        get { return _level; }
        set { _level = value; }
    }
}
