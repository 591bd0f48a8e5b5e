/*
 * Emits the client-side script literal for a collapsible Ext JS area tree panel docked north,
 * whose nodes load asynchronously from the area-node page.
 */
using System.Web;

public class OmniaAreaTree : ExtComponent
{
    protected string _Region = " ";
    public string Region
    {
        get { return _Region; }
        set { _Region = value; }
    }

	public override string Render()
	{
		// _iFilter, _sSystemRoot, refreshAreaTree and onTreePanelClick are not C# values; they
		// must exist in the page's script where this text runs.
		return @"new Ext.tree.TreePanel({
		region:'north',
    id: 'AreaPanel',
		split: true,
		width: '100%',
		height: 200,
		/*autoHeight: true,*/
		collapsible: true,
		collapsed: false,
		fill: true,
		title: 'Areas',
    useArrows:true,
    autoScroll:true,
    animate:true,
    enableDD:true,
    containerScroll: true, 
    loader: new Ext.tree.TreeLoader({
						dataUrl:'TreeStringBuilder.aspx?action=GET_AREA_NODES&filter='+ _iFilter
    }),
    /*bodyStyle:'border:1px solid blue',*/
    tbar: [{
			tooltip: 'refresh', 
			tooltipType: 'title', 
			iconCls: 'refreshStyle', 
			handler: refreshAreaTree
		}],
		root: new Ext.tree.AsyncTreeNode({
					text: _sSystemRoot,
					draggable:false,
					id:'area_0'
		}),
		onclick:onTreePanelClick
  })";
	}
}
