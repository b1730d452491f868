/*
 * Dark-themed WinForms controls. Most subclasses only set colours and border style in their
 * constructors; the rest add owner drawing or behaviour. The strip controls go through
 * DarkStrips.Apply, which installs a renderer and themes each drop-down the first time it opens.
 * DarkNumericUpDown strips its symbols before every parse and format and adds them back
 * afterwards. DarkFloatingToolbox moves itself with the mouse and snaps to its parent's edges.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using go.ui.Renderers;

namespace go.ui.Controls {

	public class DarkLabel : Label {
		public DarkLabel () { ForeColor = ForeColors.standardLighest_text; }
	}

	public class DarkLink : LinkLabel {
		public DarkLink () {
			ForeColor = ForeColors.standardLighest_text;
			// All three link states share one colour, so a clicked link keeps looking the same.
			LinkColor = ActiveLinkColor = VisitedLinkColor = ForeColors.link;
		}
	}

	public class DarkCheckBox : CheckBox {
		public DarkCheckBox () { ForeColor = ForeColors.standardLighest_text; }
	}

	public class DarkRadioButton : RadioButton {
		public DarkRadioButton () { ForeColor = ForeColors.standardLighest_text; }
	}

	public class DarkTextBox : TextBox {
		public DarkTextBox () {
			BackColor = BackColors.LightBackground;
			ForeColor = ForeColors.standardLighest_text;
			BorderStyle = BorderStyle.FixedSingle;
		}
	}

	/// <summary>
	/// The setter only tells Normal and FlatInverted apart; Default, RaisedCompactIconLeftPadded
	/// and KnobUp all get the LightBlueBorder fill.
	/// </summary>
	public enum DarkButtonStyle { Default, Normal, FlatInverted, RaisedCompactIconLeftPadded, KnobUp }

	/// <summary>Flat dark button; ButtonStyle picks fill and border (FlatInverted: no fill, no border).</summary>
	public class DarkButton : Button {
		/// <summary>
		/// A style only takes effect when the setter runs, which is why the constructor assigns the
		/// property instead of relying on this default.
		/// </summary>
		DarkButtonStyle style = DarkButtonStyle.Normal;

		public DarkButtonStyle ButtonStyle {
			get { return style; }
			set {
				style = value;
				FlatAppearance.BorderSize = value == DarkButtonStyle.FlatInverted ? 0 : 1;
				BackColor = value == DarkButtonStyle.FlatInverted ? Color.Transparent
					: value == DarkButtonStyle.Normal ? BackColors.LightBackground : BackColors.LightBlueBorder;
			}
		}

		public DarkButton () {
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderColor = BackColors.LightBorder;
			ForeColor = ForeColors.standardLighest_text;
			ButtonStyle = DarkButtonStyle.Normal;
		}
	}

	public class GoButton : DarkButton {
		/// <summary>Kept for the designer; the image is laid out by ImageAlign and TextImageRelation.</summary>
		public int ImagePadding { get; set; }
	}

	public class DarkToolStrip : ToolStrip {
		public DarkToolStrip () { DarkStrips.Apply(this, new DarkToolStripRenderer()); }
	}

	public class DarkStatusStrip : StatusStrip {
		public DarkStatusStrip () { DarkStrips.Apply(this, new DarkToolStripRenderer()); }
	}

	public class DarkContextMenu : ContextMenuStrip {
		public DarkContextMenu () { DarkStrips.Apply(this, new DarkMenuRenderer()); }
	}

	internal static class DarkStrips {
		/// <summary>Dark colours and renderer for a strip, and for the drop-downs of its items when they open.</summary>
		internal static void Apply (ToolStrip strip, ToolStripRenderer renderer) {
			strip.Renderer = renderer;
			strip.BackColor = BackColors.GreyBackground;
			strip.ForeColor = ForeColors.standardLighest_text;
			// Only items added after Apply are hooked, so a drop-down item already on the strip
			// keeps its own renderer. Apply also hooks the drop-down's own ItemAdded, so submenus
			// added later are themed the same way.
			strip.ItemAdded += (s, e) => {
				ToolStripDropDownItem item = e.Item as ToolStripDropDownItem;
				if (item == null) return;
				item.DropDownOpening += (s2, e2) => {
					// Once themed, the drop-down's renderer is a DarkMenuRenderer, so later
					// openings skip Apply and don't stack more handlers.
					if (!(item.DropDown.Renderer is DarkMenuRenderer)) Apply(item.DropDown, new DarkMenuRenderer());
				};
			};
		}
	}

	/// <summary>Panel with a one-pixel border in BorderColor (none while it is empty).</summary>
	public class DimPanel : Panel {
		Color borderColor = BackColors.LightBorder;

		public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }

		public DimPanel () { ResizeRedraw = true; }

		protected override void OnPaint (PaintEventArgs e) {
			base.OnPaint(e);
			// Color.Empty and Color.Transparent both have alpha 0, so either one turns the border
			// off.
			if (borderColor.A > 0) {
				using (Pen p = new Pen(borderColor)) {
					// DrawRectangle covers width plus one pixels, so subtracting one keeps the
					// right and bottom edges inside the client area.
					e.Graphics.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
				}
			}
		}
	}

	/// <summary>Panel whose content goes in MainPanel, which fills it.</summary>
	public class DarkPanel : Panel {
		public Panel MainPanel { get; } = new Panel { Dock = DockStyle.Fill };

		public DarkPanel () { Controls.Add(MainPanel); }
	}

	/// <summary>NumericUpDown showing PrefixSymbol + value + SuffixSymbol; typed text parses back without them.</summary>
	public class DarkNumericUpDown : NumericUpDown {
		string prefix = "", suffix = "";

		/// <summary>True while the value is being changed by the spin buttons, wheel or arrow keys.</summary>
		public bool UserChangedWithMouse { get; private set; }

		/// <summary>
		/// Strip runs with the old symbol before it is replaced. Changing "$" to "€" turns "$5"
		/// into "5" and then into "€5", not "€$5".
		/// </summary>
		public string PrefixSymbol { get { return prefix; } set { Strip(); prefix = value ?? ""; UpdateEditText(); } }
		public string SuffixSymbol { get { return suffix; } set { Strip(); suffix = value ?? ""; UpdateEditText(); } }

		public DarkNumericUpDown () {
			BackColor = BackColors.LightBackground;
			ForeColor = ForeColors.standardLighest_text;
			BorderStyle = BorderStyle.FixedSingle;
		}

		public override void UpButton () {
			UserChangedWithMouse = true;
			// finally clears the flag even if base throws; ValueChanged handlers raised inside
			// base see it as true.
			try { base.UpButton(); } finally { UserChangedWithMouse = false; }
		}

		public override void DownButton () {
			UserChangedWithMouse = true;
			try { base.DownButton(); } finally { UserChangedWithMouse = false; }
		}

		protected override void ValidateEditText () {
			// The symbols are removed first so the base parse reads only the number: "$5 kg" is
			// parsed as 5.
			Strip();
			base.ValidateEditText();
		}

		protected override void UpdateEditText () {
			Strip();
			base.UpdateEditText();
			// Base writes the formatted value, then the symbols are wrapped around it: value 5
			// with prefix "$" and suffix " kg" gives "$5 kg".
			SetText(prefix + Text + suffix);
		}

		void Strip () {
			string t = Text ?? "";
			// Removes at most one copy from each end, and only if it is there, then trims; with
			// suffix " kg", "5 kg" becomes "5" and a bare "5" is left as it is.
			if (prefix.Length > 0 && t.StartsWith(prefix)) t = t.Substring(prefix.Length);
			if (suffix.Length > 0 && t.EndsWith(suffix)) t = t.Substring(0, t.Length - suffix.Length);
			SetText(t.Trim());
		}

		/// <summary>Sets the text without marking it as a user edit.</summary>
		void SetText (string t) {
			// Returning on equal text matters: no TextChanged would fire to clear ChangingText, so
			// it would stay set and the next user edit would be taken as programmatic.
			if (t == Text) return;
			ChangingText = true;
			Text = t;
		}
	}

	/// <summary>Item of DarkCombobox shown with an image.</summary>
	public class ComboBoxItemWithImage {
		public string Text { get; set; }
		public Image Image { get; set; }

		public ComboBoxItemWithImage (string text, Image image) { Text = text; Image = image; }

		/// <summary>
		/// With no DisplayMember, GetItemText falls back to ToString, so the drawn caption is Text.
		/// </summary>
		public override string ToString () { return Text; }
	}

	/// <summary>Owner-drawn drop-down list; ComboBoxItemWithImage items show their image in the list
	/// (ShowImageWhenOpen) and in the closed box (ShowImageWhenClosed).</summary>
	public class DarkCombobox : ComboBox {
		public bool ShowImageWhenOpen { get; set; } = true;
		public bool ShowImageWhenClosed { get; set; } = true;

		public DarkCombobox () {
			// OwnerDrawVariable makes the control call OnMeasureItem and OnDrawItem; DropDownList
			// keeps the user from typing.
			DrawMode = DrawMode.OwnerDrawVariable;
			DropDownStyle = ComboBoxStyle.DropDownList;
			FlatStyle = FlatStyle.Flat;
			BackColor = BackColors.LightBackground;
			ForeColor = ForeColors.standardLighest_text;
			ItemHeight = Math.Max(Font.Height + 2, 18); // mono sizes the open list by ItemHeight, not by the measured items
		}

		protected override void OnMeasureItem (MeasureItemEventArgs e) {
			base.OnMeasureItem(e);
			// Uses the same formula as ItemHeight so the list and the measured rows agree: a
			// Font.Height of 13 gives 18, and 20 gives 22.
			e.ItemHeight = Math.Max(Font.Height + 2, 18);
		}

		protected override void OnDrawItem (DrawItemEventArgs e) {
			base.OnDrawItem(e);
			bool selected = (e.State & DrawItemState.Selected) != 0;
			// The background is filled before the index check, so the closed box with no selection
			// (index -1) is still dark.
			using (SolidBrush b = new SolidBrush(selected ? BackColors.BlueSelection : BackColor)) {
				e.Graphics.FillRectangle(b, e.Bounds);
			}
			if (e.Index < 0 || e.Index >= Items.Count) return;

			object item = Items[e.Index];
			Image image = (item as ComboBoxItemWithImage)?.Image;
			bool closed = (e.State & DrawItemState.ComboBoxEdit) != 0;
			int x = e.Bounds.X + 2;
			if (image != null && (closed ? ShowImageWhenClosed : ShowImageWhenOpen)) {
				// Images are scaled to 16 by 16 and centred, so an 18-pixel row puts the top at Y
				// + 1; the text then starts 20 pixels in, after a 4-pixel gap.
				e.Graphics.DrawImage(image, x, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);
				x += 20;
			}
			// NoPrefix shows "&" literally rather than as a mnemonic underline; EndEllipsis cuts
			// long text with "...".
			TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, Rectangle.FromLTRB(x, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom),
				ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}
	}

	/// <summary>Checked list box drawing a dark check box, the item's image (ListBoxItemWithImage) and its text.</summary>
	public class DarkCheckedImageListBox : CheckedListBox {

		public class ListBoxItemWithImage {
			public string Text { get; set; }
			public Image Image { get; set; }

			public ListBoxItemWithImage (string text, Image image) { Text = text; Image = image; }

			public override string ToString () { return Text; }
		}

		public DarkCheckedImageListBox (IContainer container) {
			container?.Add(this);
			BackColor = BackColors.GreyBackground;
			ForeColor = ForeColors.standardLighest_text;
			BorderStyle = BorderStyle.None;
			CheckOnClick = true;
		}

		protected override void OnDrawItem (DrawItemEventArgs e) {
			// base.OnDrawItem is not called, so everything in the row, including the check box, is
			// drawn here.
			if (e.Index < 0 || e.Index >= Items.Count) return;
			Graphics g = e.Graphics;
			bool selected = (e.State & DrawItemState.Selected) != 0;
			using (SolidBrush b = new SolidBrush(selected ? BackColors.BlueSelection : BackColor)) {
				g.FillRectangle(b, e.Bounds);
			}

			// An 11-pixel box centred on the row: a 16-pixel row puts it at Y + 2. When the item
			// is checked, a 6-by-6 square is filled 3 pixels in, and the image or text starts at
			// Bounds.X + 18.
			Rectangle box = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 11) / 2, 11, 11);
			using (Pen p = new Pen(BackColors.GreyHighlight)) {
				g.DrawRectangle(p, box);
			}
			if (GetItemChecked(e.Index)) {
				using (SolidBrush b = new SolidBrush(ForeColors.standardLighest_text)) {
					g.FillRectangle(b, box.X + 3, box.Y + 3, 6, 6);
				}
			}

			int x = box.Right + 5;
			Image image = (Items[e.Index] as ListBoxItemWithImage)?.Image;
			if (image != null) {
				g.DrawImage(image, x, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);
				x += 20;
			}
			TextRenderer.DrawText(g, GetItemText(Items[e.Index]), Font, Rectangle.FromLTRB(x, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom),
				Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}
	}

	/// <summary>Panel the user drags by its grip (a strip of GripSize pixels, GripMargin in from the edge, down
	/// the left side when VerticalGrip, else along the top). It snaps to the parent's edges within SnappingMargin;
	/// with AutoAnchor it anchors to the nearest edges after a drag.</summary>
	public class DarkFloatingToolbox : Panel {
		/// <summary>
		/// dragging is set only by a left press inside the grip; grabbed is the press point in the
		/// panel's own coordinates.
		/// </summary>
		bool dragging;
		Point grabbed;

		public bool AutoAnchor { get; set; }
		public int GripMargin { get; set; } = 2;
		public int GripSize { get; set; } = 8;
		public Size SnappingMargin { get; set; } = new Size(10, 10);
		public bool VerticalGrip { get; set; }

		Rectangle Grip {
			get {
				// With GripMargin 2 and GripSize 8 on a 100-by-40 panel, the horizontal grip is
				// (2, 2, 96, 8) and the vertical one is (2, 2, 8, 36).
				return VerticalGrip ? new Rectangle(GripMargin, GripMargin, GripSize, Height - 2 * GripMargin)
					: new Rectangle(GripMargin, GripMargin, Width - 2 * GripMargin, GripSize);
			}
		}

		public DarkFloatingToolbox () { ResizeRedraw = true; }

		protected override void OnPaint (PaintEventArgs e) {
			base.OnPaint(e);
			Rectangle r = Grip;
			using (SolidBrush b = new SolidBrush(BackColors.LightBorder)) {
				for (int x = r.Left + 1; x < r.Right - 1; x += 4)
					for (int y = r.Top + 1; y < r.Bottom - 1; y += 4)
						e.Graphics.FillRectangle(b, x, y, 2, 2);
			}
		}

		protected override void OnMouseDown (MouseEventArgs e) {
			base.OnMouseDown(e);
			dragging = e.Button == MouseButtons.Left && Grip.Contains(e.Location);
			grabbed = e.Location;
		}

		protected override void OnMouseMove (MouseEventArgs e) {
			base.OnMouseMove(e);
			Cursor = dragging || Grip.Contains(e.Location) ? Cursors.SizeAll : Cursors.Default;
			if (!dragging || Parent == null) return;

			Size area = Parent.ClientSize;
			// e is relative to the panel, which moves with the pointer, so adding the offset from
			// grabbed keeps the grabbed point under the cursor: Left 50, grabbed.X 4 and e.X 10
			// give x 56.
			int x = Left + e.X - grabbed.X, y = Top + e.Y - grabbed.Y;
			// With margin 10, x 7 snaps to 0; in a 500-wide parent, a 100-wide panel at x 395 (gap
			// 5) snaps to 400. The left edge is tested first, so it wins when both edges are near.
			if (x < SnappingMargin.Width) x = 0;
			else if (area.Width - (x + Width) < SnappingMargin.Width) x = area.Width - Width;
			if (y < SnappingMargin.Height) y = 0;
			else if (area.Height - (y + Height) < SnappingMargin.Height) y = area.Height - Height;
			Location = new Point(x, y);
		}

		protected override void OnMouseUp (MouseEventArgs e) {
			base.OnMouseUp(e);
			if (dragging && AutoAnchor && Parent != null) {
				// Anchors follow the panel's centre: a centre at 300 in a 500-wide parent is past
				// 250, so the panel anchors Right. The vertical axis picks Top or Bottom the same
				// way.
				Anchor = (Left + Width / 2 < Parent.ClientSize.Width / 2 ? AnchorStyles.Left : AnchorStyles.Right)
					| (Top + Height / 2 < Parent.ClientSize.Height / 2 ? AnchorStyles.Top : AnchorStyles.Bottom);
			}
			dragging = false;
		}
	}
}
