/*
 * Grid view whose rows render themselves. The grid keeps two tables of column indices, each
 * holding at most one pair: a tooltip pair and a link pair. It saves both in view state and passes
 * the same instances to every row it creates. At render time a row turns its link text cell into a
 * Select link button, copies a tooltip from a source column and leaves that source column out of
 * the output. A row given a nested DataTable gets a toggle anchor in its first cell and is
 * followed by a hidden row that holds a grid built from that table.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace CustomControls
{
    public class MyGridViewRow : GridViewRow
    {
        /// <summary>
        /// Shared with the owning grid. Keys are the columns that receive a tooltip, and values are
        /// the columns whose text supplies it; the value columns are not rendered.
        /// </summary>
        protected Hashtable _htTooltips;
        /// <summary>
        /// Shared with the owning grid. Its single key is the column whose text becomes the link's
        /// command argument, and its value is the column that shows the link.
        /// </summary>
        protected Hashtable _htLinks;

        protected DataTable _dtNestedDataSource;

        /// <summary>
        /// Stored in the row's view state; reading it before any value is set returns
        /// DateTime.MinValue.
        /// </summary>
        public DateTime EventTime
        {
            get
            {
                DateTime dt = DateTime.MinValue;
                if (ViewState["_dtEventTime"] != null)
                {
                    dt = Convert.ToDateTime(ViewState["_dtEventTime"]);
                }

                return dt;
            }
            set
            {
                ViewState["_dtEventTime"] = value;
            }
        }

        public MyGridViewRow(int rowIndex, int dataItemIndex, DataControlRowType rowType, DataControlRowState rowState, Hashtable tooltips, Hashtable links)
            :
                base(rowIndex, dataItemIndex, rowType, rowState)
        {
            _htTooltips = tooltips;
            _htLinks = links;

            _dtNestedDataSource = null;
        }

        /// <summary>
        /// Per la visualizzazione della lista annidata sottostante alla riga corrente del gridview
        /// </summary>
        /// <param name="dt">Dati da visualizzare</param>
        public void SetNestedDataSource(DataTable dt)
        {
            _dtNestedDataSource = dt;
        }

        /// <summary>
        /// Outside design mode this writes its own tr tags and renders each kept cell directly, so
        /// the base row's attributes and style are not written.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (DesignMode)
            {
                base.Render(writer);
            }
            else
            {
                if (_htLinks != null && _htLinks.Count > 0)
                {
                    // The array has room for one key, which holds because SetLinkColumn clears the
                    // table before each add.
                    int[] acIndices = new int[1];
                    _htLinks.Keys.CopyTo(acIndices, 0);

                    int indexData = acIndices[0];
                    int indexText = Convert.ToInt32(_htLinks[indexData]);

                    if (this.RowType == DataControlRowType.DataRow)
                    {
                        LinkButton lb = new LinkButton();
                        // The cell's Text is copied into the button before the button is added,
                        // because once a table cell has child controls it renders them instead of
                        // its Text.
                        lb.Text = Cells[indexText].Text;
                        lb.CommandName = "Select";
                        lb.CommandArgument = Cells[indexData].Text;
                        lb.OnClientClick = "return gridViewRowSelected(" + Cells[indexData].Text + ");";

                        ((DataControlFieldCell)(Cells[indexText])).Controls.Add(lb);
                    }

                    // Controllo di aver messo tra le colonne nascoste quella corrispondente all'anchor dentro la tabella col tipo = TableCell
                    // così da non andare in errore
                    if (Cells[indexData].GetType().Name != "TableCell") ((DataControlFieldCell)(Cells[indexData])).Attributes.Add("render", "false");
                }

                writer.Write("<tr>");
                if (_dtNestedDataSource != null)
                {
                    TableCell c = Cells[0];
                    if (this.RowType == DataControlRowType.DataRow)
                    {
                        // Same reason as for the link button: the literal keeps the cell's text
                        // visible next to the anchor, with a non-breaking space between them.
                        Literal l = new Literal();
                        l.Text = c.Text + "&nbsp;";
                        c.Controls.Add(l);

                        HtmlAnchor anchor = new HtmlAnchor();
                        anchor.HRef = "javascript:void(0);";
                        anchor.Attributes["onclick"] = "TglRow(this);";
                        anchor.InnerHtml = "<img src=\"Img/expand_blue.jpg\"/>";
                        c.Controls.Add(anchor);
                    }
                }

                // The tooltip source columns, taken from the table's values, become the list of
                // column indices that are skipped.
                int[] hidden = new int[_htTooltips.Count];
                _htTooltips.Values.CopyTo(hidden, 0);

                bool bRender;

                for (int i = 0; i < Cells.Count; i++)
                {
                    // Controllo se devo mostare il tooltip (se nell'hashtable c'è una chiave = i)
                    if (this.RowType == DataControlRowType.DataRow && _htTooltips[i] != null)
                    {
                        // Example: after SetTooltipField(1, 3), cell 1 of each data row gets cell
                        // 3's text as its tooltip, and cell 3 is not rendered.
                        Cells[i].ToolTip = Cells[Convert.ToInt32(_htTooltips[i])].Text;
                    }

                    // Controllo se devo renderizzare la colonna in atttuale i = colonna in corrente
                    bRender = true;
                    for (int j = 0; j < hidden.Length; j++)
                    {
                        if (hidden[j] == i)
                        {
                            bRender = false;
                        }
                    }

                    // The render attribute, set above for the link's data cell, is read only for
                    // columns not already hidden, so here it can only hide a column.
                    if (bRender && Cells[i].Attributes["render"] != null)
                    {
                        bRender = Convert.ToBoolean(Cells[i].Attributes["render"]);
                    }

                    //renderizzo la colonna corrente
                    if (bRender)
                    {
                        Cells[i].RenderControl(writer);
                    }
                }
                writer.Write("</tr>");

                if (_dtNestedDataSource != null)
                {
                    string TrString = "<tr style=\"display: none\"><td colspan=\"" + Cells.Count.ToString() + "\">";
                    writer.Write(TrString);
                    // The nested grid is built, bound and rendered on the spot without being added
                    // to the control tree. It gets one BoundField per table column, with the
                    // caption as header, the column name as sort expression and nulls shown as
                    // empty text.
                    MyGridView gvNested = new MyGridView();
                    gvNested.AutoGenerateColumns = false;
                    foreach (DataColumn dc in _dtNestedDataSource.Columns)
                    {
                        BoundField bf = new BoundField();
                        bf.DataField = dc.ColumnName;
                        bf.HeaderText = dc.Caption;
                        bf.NullDisplayText = "";
                        bf.SortExpression = dc.ColumnName;
                        gvNested.Columns.Add(bf);
                    }

                    gvNested.CssClass = "nestedGrid";
                    gvNested.DataSource = _dtNestedDataSource;
                    gvNested.DataBind();
                    gvNested.RenderControl(writer);

                    writer.Write("</td></tr>");
                }
            }
        }
    }

    public class MyGridView : GridView
    {
        protected Hashtable _htTooltips = new Hashtable();
        protected Hashtable _htLinks = new Hashtable();

        protected override GridViewRow CreateRow(int rowIndex, int dataSourceIndex, DataControlRowType rowType, DataControlRowState rowState)
        {
            return new MyGridViewRow(rowIndex, dataSourceIndex, rowType, rowState, _htTooltips, _htLinks);
        }

        /// <summary>
        /// The table is cleared first so it holds one pair, and a second call replaces the earlier
        /// setting.
        /// </summary>
        public void SetTooltipField(int indexMainField, int indexTooltipField)
        {
            RemoveTooltip();
            _htTooltips.Add(indexMainField, indexTooltipField);
        }

        public void RemoveTooltip()
        {
            _htTooltips.Clear();
        }

        public void SetLinkColumn(int dataColumnIndex, int textColumnIndex)
        {
            RemoveLinkColumn();
            _htLinks.Add(dataColumnIndex, textColumnIndex);
        }

        public void RemoveLinkColumn()
        {
            _htLinks.Clear();
        }

        /// <summary>
        /// The element order here must match LoadViewState: base state, tooltips, links.
        /// </summary>
        protected override object SaveViewState()
        {
            object savedState = base.SaveViewState();

            return new object[] { savedState, _htTooltips, _htLinks };
        }

        protected override void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                object[] states = (object[])savedState;
                base.LoadViewState(states[0]);
                _htTooltips = (Hashtable)states[1];
                _htLinks = (Hashtable)states[2];
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Both registrations use fixed keys per type, so with several grids on a page only the
            // first grid's startup script and its _gridViewId value are registered.
            Page.ClientScript.RegisterClientScriptInclude(GetType(), "MyGridViewInclude", "Scripts/MyGridView.js");
            Page.ClientScript.RegisterStartupScript(GetType(), "MyGridViewStartupScript", GetStartupScript(), true);

            base.OnInit(e);
        }

        protected string GetStartupScript()
        {
            return @"_gridViewId = '" + this.ClientID + "';";
        }
    }
}
