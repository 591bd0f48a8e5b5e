/*
 * List box that writes its option tags itself so that each item's Attributes collection reaches
 * the output. It keeps those attributes across postbacks by storing them in view state next to the
 * base state. SaveViewState and LoadViewState rely on the same item order: slot 0 holds the base
 * state and slot n holds the attributes of item n-1.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CustomControls {
    public class OListBox : ListBox {
        public OListBox() {}

        /// <summary>
        /// For each item it writes selected when the item is selected, then the custom attributes,
        /// then the encoded value, and it HTML-encodes the text.
        /// </summary>
        protected override void RenderContents( HtmlTextWriter writer ) {
            foreach ( ListItem item in this.Items )
                {
                    writer.WriteBeginTag( "option" );
                    if (item.Selected)
                    {
                        writer.WriteAttribute("selected", "selected", false);
                    }

                    if ( item.Attributes.Count > 0 )
                        item.Attributes.Render( writer );

                    writer.WriteAttribute( "value", item.Value.ToString(), true );
                    writer.Write( '>' );
                    writer.WriteEncodedText( item.Text );
                    writer.WriteEndTag( "option" );
                    writer.WriteLine();
                }
        }

        /// <summary>
        /// Manages the attribute of each item inside the ListBox
        /// </summary>
        /// <returns>Custom array of attributes</returns>
        protected override object SaveViewState() {
                // Example: two items, the first with class=x, give [base, [["class","x"]], []]. An
                // item with no attributes stores an empty array.
                object[] state = new object[this.Items.Count + 1];
                object baseState = base.SaveViewState();
                state[0] = baseState;

                int index = 1;
                foreach ( ListItem item in this.Items ) {
                    int subindex = 0;
                    string[][] atts = new string[item.Attributes.Count][];
                    foreach ( string str in item.Attributes.Keys ) {
                        atts[subindex++] = new string[] {
                        str, item.Attributes[str]
                    };
                    }
                    state[index++] = atts;
                }
                return state;
        }

        protected override void LoadViewState( object savedState ) {
            if ( savedState != null ) {
                object[] state = (object[])savedState;
                if ( state[0] != null )
                    base.LoadViewState( state[0] );
                int index = 1;
                foreach ( ListItem item in this.Items ) {
                    foreach ( string[] att in (string[][])state[index++] ) {
                        item.Attributes[att[0]] = att[1];
                    }
                }
            }
        }

    }
}
