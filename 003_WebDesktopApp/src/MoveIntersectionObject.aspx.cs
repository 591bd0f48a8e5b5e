/*
 * Tool panel that moves, rotates and resizes an object drawn in the parent window. The object's
 * id, type, current and original size, rotation and move step live in view state. Each control
 * event turns a change into a startup script that calls MoveObject, RotateObject,
 * SetObjectDimensions or SetDimensionsToAllTypes on window.parent. Width and height edits keep the
 * aspect ratio of the original size. Percent boxes convert to absolute sizes and then chain into
 * the size handlers. The apply-to-all checkbox is carried in session from one load to the next.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using CommonLibrary;

public partial class MgFunctions_MoveIntersectionObject : System.Web.UI.Page
{

	/// <summary>
	/// Uses "." as the decimal separator. It is set on every load and used both to parse sizes from
	/// the query and to write numbers into scripts, so the JavaScript stays valid whatever the
	/// server culture.
	/// </summary>
	private System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
	/// <summary>
	/// Amount subtracted from or added to Rotation on each rotate-arrow click.
	/// </summary>
	private int _RotationStep = 1;

	#region Proprietà

	public string ObjectType {
		get { return (string)ViewState["ObjectType"]; }
		set { ViewState["ObjectType"] = value; }
	}

	public string ImageURL {
		get { return (string)ViewState["ImageURL"]; }
		set { ViewState["ImageURL"] = value; }
	}


	public int MoveStep {
		get {
			// Takes view state first, then the session value MoveStepMax, then 1200. Example: with
			// nothing stored MoveStep is 1200, so the slider maximum on first load is 2400.
			return (int)(ViewState["MoveStep"] == null ? Session["MoveStepMax"] != null ? (int)Session["MoveStepMax"] : 1200 : ViewState["MoveStep"]);
		}
		set { ViewState["MoveStep"] = value; }
	}

	public int Rotation {
		get {
			return (int)(ViewState["Rotation"] == null ? 0 : ViewState["Rotation"]);
		}
		set { ViewState["Rotation"] = value; }
	}

	public double Width {
		get { return (double)(ViewState["Width"] == null ? 0d : ViewState["Width"]); }
		set { ViewState["Width"] = value; }
	}

	public double Height {
		get { return (double)(ViewState["Height"] == null ? 0d : ViewState["Height"]); }
		set { ViewState["Height"] = value; }
	}

	/// <summary>
	/// Taken from the image file, or equal to the requested size for SVG; it is the base for the
	/// aspect ratio and the percentages.
	/// </summary>
	public double OriginalWidth {
		get { return (double)(ViewState["OriginalWidth"] == null ? 0d : ViewState["OriginalWidth"]); }
		set { ViewState["OriginalWidth"] = value; }
	}

	public double OriginalHeight {
		get { return (double)(ViewState["OriginalHeight"] == null ? 0d : ViewState["OriginalHeight"]); }
		set { ViewState["OriginalHeight"] = value; }
	}

	public string CurrentObjectID {
		get { return (string)ViewState["CurrentObjectID"]; }
		set { ViewState["CurrentObjectID"] = value; }
	}

	#endregion Proprietà

	#region Eventi

	protected void Page_Load(object sender, EventArgs e) {
		provider.NumberDecimalSeparator = ".";

		if (!Page.IsPostBack) {

			// Restores the checkbox, which is saved to session on every postback further down.
			if (Session["applytoall"] != null) {
				_chApplyToAll.Checked = (bool)Session["applytoall"];
			}

			//inizializzo il controllo con il valore di Range default del Move...
			slMoveExtender.Minimum = 1;
			slMoveExtender.Maximum = (MoveStep * 2);
			slMove.Text = MoveStep.ToString();

			CurrentObjectID = Request["ObjectId"];

			if (Request["Rotation"] != null) {
				this.Rotation = int.Parse(Request["Rotation"]);
				slRotate.Text = this.Rotation.ToString();
			}

			if (Request["width"] != null) {
				// Example: "12.5" parses to 12.5 with the "." provider and shows as "12.50".
				this.Width = double.Parse(Request["width"], provider);
				_tbWidth.Text = this.Width.ToString("F2");
			}

			if (Request["height"] != null) {
				this.Height = double.Parse(Request["height"], provider);
				_tbHeight.Text = this.Height.ToString("F2");
			}

			if (Request["iurl"] != null) {
				ImageURL = Request["iurl"];
				// For raster images the file is loaded to read its dimensions. Example: width 50
				// on an image 200 wide shows 25.00 percent.
				if (!ImageURL.EndsWith(".svg")) {
					System.Drawing.Image imag = System.Drawing.Image.FromFile(Server.MapPath(ImageURL));

					OriginalWidth = imag.PhysicalDimension.Width;
					OriginalHeight = imag.PhysicalDimension.Height;

					_tbWidthPercent.Text = Math.Round((Width / OriginalWidth * 100), 2).ToString("F2");
					_tbHeightPercent.Text = Math.Round((Height / OriginalHeight * 100), 2).ToString("F2");

					imag.Dispose();
				}
				else {
					// For SVG the original size is the requested size, so the percentages read
					// 100.00, and the percent boxes and their labels are hidden.
					OriginalWidth = Width;
					OriginalHeight = Height;

					_tbWidthPercent.Text = Math.Round((Width / OriginalWidth * 100), 2).ToString("F2");
					_tbHeightPercent.Text = Math.Round((Height / OriginalHeight * 100), 2).ToString("F2");

					_tbWidthPercent.Visible = false;
					_tbHeightPercent.Visible = false;
					_lbWidth.Visible = false;
					_lbHeight.Visible = false;
				}
			}

			if (CurrentObjectID != null) {
				ObjectType = Request["type"];
				// The description is HTML-encoded; when it is empty the label falls back to "ID:"
				// followed by the object id.
				lbInfo.Text = HttpUtility.HtmlEncode(Request["Description"]);
                if (lbInfo.Text.Length <= 0) {
                    lbInfo.Text = "ID:" + CurrentObjectID;
                }   

				// Rotation controls are shown only for the "lamp" and "loop" types.
				this.tbRotator.Visible = false;
                
				switch (ObjectType) {
					case "lamp":
					case "loop":
						this.tbRotator.Visible = true;
                    break;
				}
			}
			else {
				// Without an object id the move panel is hidden and only a message remains.
				lbInfo.Text = GetGlobalResourceObject("WebResources", "NoObjectSelected").ToString();
				pnMoveObject.Visible = false;
			}
		}
		else {
			Session["applytoall"] = _chApplyToAll.Checked;
		}
	}

	protected void _tbHeight_TextChanged(object sender, EventArgs e) {
		double newWidth = 0, newHeight = 0;

		// Text that cannot be parsed leaves 0, which resets both sizes to the original.
		double.TryParse(_tbHeight.Text, out newHeight);

		if (newHeight != 0) {
			// Example: original 200 by 100 gives a ratio of 2, so a new height of 50 gives a width
			// of 100.
			newWidth = (newHeight / (OriginalHeight / OriginalWidth));
		}
		else {
			newWidth = OriginalWidth;
			newHeight = OriginalHeight;
		}

		_tbWidth.Text = newWidth.ToString("F2");
		_tbHeight.Text = newHeight.ToString("F2");
		_tbHeightPercent.Text = Math.Round((newHeight / OriginalHeight * 100), 2).ToString("F2");
		_tbWidthPercent.Text = Math.Round((newWidth / OriginalWidth * 100), 2).ToString("F2");

		// Pushes the recomputed size to the parent window, applied to every object of the same
		// type when the checkbox is ticked.
		SetObjectDimensions(CurrentObjectID, newWidth, newHeight, _chApplyToAll.Checked);
	}

	protected void _tbHeightPercent_TextChanged(object sender, EventArgs e) {
		double newHeightPercent = 0;
		double.TryParse(_tbHeightPercent.Text, out newHeightPercent);
		// An empty or zero percentage is treated as 100.
		if (newHeightPercent == 0) {
			newHeightPercent = 100;
		}

		_tbHeight.Text = (OriginalHeight * (newHeightPercent / 100)).ToString("F2");
		// Chains into the height handler with null arguments, which recomputes the width,
		// refreshes every box and sends the script.
		_tbHeight_TextChanged(null, null);
	}

	protected void _tbWidth_TextChanged(object sender, EventArgs e) {
		double newWidth = 0, newHeight = 0;

		double.TryParse(_tbWidth.Text, out newWidth);

		if (newWidth != 0) {
			// Example: original 200 by 100, a new width of 50 gives a height of 25.
			newHeight = (newWidth / (OriginalWidth / OriginalHeight));
		}
		else {
			newWidth = OriginalWidth;
			newHeight = OriginalHeight;
		}

		_tbWidth.Text = newWidth.ToString("F2");
		_tbHeight.Text = newHeight.ToString("F2");
		_tbHeightPercent.Text = Math.Round((newHeight / OriginalHeight * 100), 2).ToString("F2");
		_tbWidthPercent.Text = Math.Round((newWidth / OriginalWidth * 100), 2).ToString("F2");

		SetObjectDimensions(CurrentObjectID, newWidth, newHeight, _chApplyToAll.Checked);
	}

	protected void _tbWidthPercent_TextChanged(object sender, EventArgs e) {
		double newWidthPercent = 0;
		double.TryParse(_tbWidthPercent.Text, out newWidthPercent);
		if (newWidthPercent == 0) {
			newWidthPercent = 100;
		}

		_tbWidth.Text = (OriginalWidth * (newWidthPercent / 100)).ToString("F2");
		_tbWidth_TextChanged(null, null);
	}

    protected void SetObjectDimensions(string objid, double width, double height) {
        SetObjectDimensions(objid, width, height, false);
    }
	/// <summary>
	/// With the flag set, the part of CurrentObjectID before the first '_' goes to
	/// SetDimensionsToAllTypes; for example "lamp_12" gives "lamp". In both branches SelectObject
	/// then reselects the current object.
	/// </summary>
	protected void SetObjectDimensions(string objid, double width, double height, bool alsowithsametype) {
		string script = "";
        if (!alsowithsametype) {
            script = @"
			window.parent.SetObjectDimensions('" + HttpUtility.JavaScriptStringEncode(CurrentObjectID) + "', " + width.ToString("F2", provider) + "," + height.ToString("F2", provider) + @");
			window.parent.SelectObject('" + HttpUtility.JavaScriptStringEncode(CurrentObjectID) + @"')";
        }
        else {
            script = @"
			window.parent.SetDimensionsToAllTypes('" + HttpUtility.JavaScriptStringEncode(CurrentObjectID.Split(new char[] {'_'})[0].ToString()) + "', " + width.ToString("F2", provider) + "," + height.ToString("F2", provider) + @");
			window.parent.SelectObject('" + HttpUtility.JavaScriptStringEncode(CurrentObjectID) + @"')";
        }

		// Registered against upPanel so it runs after a partial update. The fixed key allows one
		// such script per response.
		ScriptManager.RegisterStartupScript(upPanel, this.GetType(), "UpdateObjectDimensions", script, true);
	}

	protected void slMove_TextChanged(object sender, EventArgs e) {
		// Only stored here; the new step takes effect on the next arrow click through Move.
		MoveStep = int.Parse(slMove.Text);
	}

	protected void slRotate_TextChanged(object sender, EventArgs e) {
		Rotation = int.Parse(slRotate.Text);
		Rotate(Rotation);
	}

	protected void Rotate(int angle) {
		if (CurrentObjectID != null) {
			// The key includes the angle, so scripts for different angles in one response do not
			// replace each other.
			ScriptManager.RegisterStartupScript(upPanel, this.GetType(), "RotateObject_" + angle.ToString(), "window.parent.RotateObject('" + HttpUtility.JavaScriptStringEncode(CurrentObjectID) + "'," + angle.ToString() + ");", true);
		}
	}

	protected void Arrow_Click(object sender, ImageClickEventArgs e) {
		//imagebutton chiamante...
		ImageButton btn = (ImageButton)sender;
		// The button's CommandArgument is the direction number passed on to the parent's
		// MoveObject.
		Move(int.Parse(btn.CommandArgument));
	}

	protected void Rotate_Click(object sender, ImageClickEventArgs e) {
		//imagebutton chiamante...
		ImageButton btn = (ImageButton)sender;
		// The slider text is read again first, so a value typed by hand becomes the base for the
		// step.
		Rotation = int.Parse(slRotate.Text);

		int newangle = 0;

		int direction = int.Parse(btn.CommandArgument);

		// Direction 1 subtracts the step and 2 adds it. Any other value leaves newangle at 0
		// before clamping. Example: Rotation 10 with direction 2 gives 11.
		switch (direction) {
			case 1:
				newangle = Rotation - _RotationStep;
				break;

			case 2:
				newangle = Rotation + _RotationStep;
				break;
		}

		// Clamped to the slider's range, so a value below Minimum becomes Minimum and one above
		// Maximum becomes Maximum.
		newangle = newangle >= slRotateExtender.Minimum ? newangle : (int)slRotateExtender.Minimum;
		newangle = newangle <= slRotateExtender.Maximum ? newangle : (int)slRotateExtender.Maximum;

		Rotation = newangle;
		slRotate.Text = Rotation.ToString();

		Rotate(Rotation);
	}

	protected void Move(int Direction) {
		if (CurrentObjectID != null) {
			// The fixed key "MoveObject" allows one move script per response.
			ScriptManager.RegisterStartupScript(upPanel, this.GetType(), "MoveObject", "window.parent.MoveObject('" + HttpUtility.JavaScriptStringEncode(CurrentObjectID) + "', " + Direction.ToString() + "," + MoveStep.ToString() + ");", true);
		}
	}

	#endregion Eventi
}
