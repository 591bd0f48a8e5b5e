using System;
using System.Web.UI.WebControls;

namespace CustomControls
{
	public class MyTreeView:TreeView
	{
		public enum SelectionObjectType
		{
			UTC, VMS, 
		}	
 
		/// <summary>
		/// Defaults to UTC, the first member, until set.
		/// </summary>
		protected SelectionObjectType _areaObjectType; 					// Flags to filter objects

		public SelectionObjectType SelectionType 						// object type filter property
		{
			get
			{
				return _areaObjectType;
			}
			set
			{			
				_areaObjectType = value;
			}
		}
		
		public MyTreeView()
		{			
		}

		/// <summary>
		/// Depth-first over every level; returns the first node whose Value matches exactly, or
		/// null.
		/// </summary>
		public TreeNode FindByValue(string nodeValue)
		{
			return RecursiveFindByValue(this.Nodes,nodeValue);
		}

		protected TreeNode RecursiveFindByValue(TreeNodeCollection nodeColl, string nodeValue)
		{			
			foreach (TreeNode node in nodeColl)
			{
				if(node.Value == nodeValue)
				{
					return node;
				}
				else 
				{
					TreeNode foundNode = RecursiveFindByValue(node.ChildNodes,nodeValue);
					if(foundNode != null)
					{
						return foundNode;
					}
				}
			}
			return null;
		}

		protected override object SaveViewState()
		{			
			object viewState = base.SaveViewState();

			// The filter is saved next to the base state so it survives postbacks; LoadViewState
			// expects this two-item layout.
			return new object[] { viewState, _areaObjectType } ;
		}

		protected override void LoadViewState(object savedState)
		{			
			if (savedState != null)
			{
				// Load State from the array of objects that was saved at //
				// SavedViewState.
				object[] myState = (object[])savedState;
				
				// Load base view state (if any)//
				base.LoadViewState(myState[0]);
				
				// Load our view state//
				_areaObjectType = (SelectionObjectType)myState[1];				
			}
		}

	}
}
