/*
 * Paints Windows Forms tool strips in a dark palette by overriding the ToolStripRenderer drawing
 * hooks inherited through DarkMenuRenderer, which Windows Forms calls item by item while a strip
 * paints. Colours come from the BackColors and ForeColors palettes. Separators inside drop-downs
 * and the borders of strips other than a plain ToolStrip are handed back to the base renderer.
 * Split buttons and the overflow button get their arrow from DefaultButtonIcon, which
 * OnRenderArrow centres in its rectangle. The nested SplitButtonNoArrow lets a split button skip
 * its arrow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using fxgpui.Icons;

using go.ui.Extensions;
using go.ui;

namespace go.ui.Renderers {

    public class DarkToolStripRenderer : DarkMenuRenderer {

		/// <summary>
		/// Read on every access and used by OnRenderArrow and the split-button painter, both of
		/// which draw nothing when it is null.
		/// </summary>
		public static Bitmap DefaultButtonIcon {
			get { return ComboBoxIcons.control_arrow_down; }
		}

		public DarkToolStripRenderer () : base () { }

            /// <summary>
            /// Runs once per item as the renderer sets it up. The exact type check means subclasses
            /// of ToolStripSeparator, and separators shown on a drop-down, keep their own margin.
            /// </summary>
            protected override void InitializeItem (ToolStripItem item) {
            base.InitializeItem(item);

            // fix spacing of last separator
            if ((item.GetType() == typeof(ToolStripSeparator)) && !((ToolStripSeparator)item).IsOnDropDown) {
                item.Margin = new Padding(0, 0, 2, 0);
            }
        }

		/// <summary>override to set color of overflow container border, else appears black / none</summary>
		protected override void OnRenderToolStripBackground (ToolStripRenderEventArgs e) {
			base.OnRenderToolStripBackground(e);

			Graphics g = e.Graphics;

			// colour border of container;
			// overflow menu only - moving this function or OnRenderToolStripBorder to the parent DarkMenuRenderer
			// appears to stop something from rendering! Doesn't completely remove the need to revert these functions here,
			// to restore menus
			if (e.ToolStrip.GetType() == typeof(ToolStripOverflow)) {
				using (Pen p = new Pen(BackColors.GreyBackground)) {
					// The width and height are reduced by one because DrawRectangle with a
					// one-pixel pen puts the right and bottom edges at Left+Width and Top+Height,
					// which would fall outside the affected bounds.
					Rectangle r = new Rectangle(e.AffectedBounds.Left, e.AffectedBounds.Top, e.AffectedBounds.Width - 1, e.AffectedBounds.Height - 1);
					g.DrawRectangle(p, r);
				}
			}
		}
		protected override void OnRenderToolStripBorder (ToolStripRenderEventArgs e) {
			// A plain ToolStrip gets no border at all. Every other strip type, such as a menu, a
			// drop-down or the overflow, is drawn by the base renderer, since the type test is
			// exact.
			if (e.ToolStrip.GetType() != typeof(ToolStrip)) {
				base.OnRenderToolStripBorder(e);
			}
		}

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e) {
			Graphics g = e.Graphics;
			Color textColor = ForeColors.standardLighest_text;


			// ==== set paddings - useless

			// Depending on our descendant class of ToolStripItem, our Text will have different Padding:

			int padLeft = 0;			// custom
			int padRight = 0;			// custom
			int padVertical = 0;
			StringAlignment align = StringAlignment.Center;
			// Inset one pixel at the top and bottom. A 25-pixel item fills rows 1 through 23.
			Rectangle rectangleButton = new Rectangle(0, 1, e.Item.Width, e.Item.Height - 2);

			// ==== defining background color
			Color backgroundColor;
			// Only an item whose BackColor is exactly this RGB value takes the palette colours.
			// Any other BackColor is kept, both idle and on hover.
			bool isUsingBackColor = e.Item.BackColor == Color.FromArgb(60, 63, 65);

			// A checked button stays LightBlueBorder whether or not it is hovered, so this test
			// must come before the selected or pressed test.
			if (((e.Item as ToolStripButton) != null) && ((ToolStripButton)(e.Item)).Checked) {
				backgroundColor = BackColors.LightBlueBorder;
			}
			else if (e.Item.Selected || e.Item.Pressed) {
				backgroundColor = isUsingBackColor ? BackColors.LightBlueBorder : e.Item.BackColor;
			}
			else {
				backgroundColor = isUsingBackColor ? BackColors.GreyBackground : e.Item.BackColor;
			}

			// ==== fillRect - background
			using (SolidBrush b = new SolidBrush(backgroundColor)) {
				g.FillRectangle(b, rectangleButton);
			}

			// ==== Settings:  
			// Draw a border when a ToolStripButton has CheckState.Checked
			if ((e.Item as ToolStripButton) != null) {
				ToolStripButton button = (ToolStripButton)e.Item;
				// The outline appears only while a checked button is also under the mouse.
				if (button.Checked && button.Selected) {
					Rectangle checkedBorder = new Rectangle(rectangleButton.Left, rectangleButton.Top,
						rectangleButton.Width - 1, rectangleButton.Height - 1);
					using (Pen p = new Pen(BackColors.GreyHighlight)) {
						g.DrawRectangle(p, checkedBorder);
					}
				}
			}

			// ==== text
			using (SolidBrush sb = new SolidBrush(textColor)) {
				Rectangle rectText = new Rectangle((rectangleButton.Left + padLeft), rectangleButton.Top + padVertical,
					rectangleButton.Width - (padLeft + padRight), rectangleButton.Height);
				StringFormat sf = new StringFormat();
				sf.LineAlignment = StringAlignment.Center;
				sf.Alignment = align;
				sf.Trimming = StringTrimming.EllipsisCharacter;
			}
		}

		protected override void OnRenderDropDownButtonBackground (ToolStripItemRenderEventArgs e) {
			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(0, 1, e.Item.Width, e.Item.Height - 2);

			// Idle items get no fill, so the strip background shows through.
			if (e.Item.Selected || e.Item.Pressed) {
				using (SolidBrush b = new SolidBrush(BackColors.GreySelection)) {
					g.FillRectangle(b, r);
				}
			}
		}

		protected override void OnRenderGrip (ToolStripGripRenderEventArgs e) {
			// With a hidden grip, nothing is drawn.
			if (e.GripStyle == ToolStripGripStyle.Hidden) {
				return;
			}

			Graphics g = e.Graphics;
			// The recoloured grip is drawn at its native size at the top-left of the grip bounds,
			// then disposed by the using block.
			using (Bitmap b = DarkUI.MenuIcons.grip.SetColor(BackColors.LightBorder)) {
				g.DrawImageUnscaled(b, new Point(e.AffectedBounds.Left, e.AffectedBounds.Top));
			}
		}

        // seperator between groups of buttons
		protected override void OnRenderSeparator (ToolStripSeparatorRenderEventArgs e) {
			Graphics g = e.Graphics;
			ToolStripSeparator separator = (ToolStripSeparator)e.Item;

			// Only separators on the toolbar itself get the two-tone line.
			if (separator.IsOnDropDown) {
				base.OnRenderSeparator(e);
				return;
			}

			// Two adjacent one-pixel lines at x=3 (dark) and x=4 (light) give an etched look.
			// r.Height is used as the end coordinate, so on a 25-pixel item the lines run from y=3
			// to y=21.
			Rectangle r = new Rectangle(3, 3, 2, e.Item.Height - 4);

			using (Pen p = new Pen(BackColors.DarkBorder)) {
				g.DrawLine(p, r.Left, r.Top, r.Left, r.Height);
			}
			using (Pen p = new Pen(BackColors.LightBorder)) {
				g.DrawLine(p, r.Left + 1, r.Top, r.Left + 1, r.Height);
			}
		}

		protected override void OnRenderItemImage (ToolStripItemImageRenderEventArgs e) {
			Graphics g = e.Graphics;
			if (e.Image == null) {
				return;
			}

			// Disabled items are greyed by ControlPaint rather than drawn from a separate image.
			if (e.Item.Enabled) {
				g.DrawImageUnscaled(e.Image, new Point(e.ImageRectangle.Left, e.ImageRectangle.Top));
			}
			else {
				// use Color.Transparent to avoid issue where editing image colors affects all images in project
				ControlPaint.DrawImageDisabled(g, e.Image, e.ImageRectangle.Left, e.ImageRectangle.Top, Color.Transparent);				
			}
		}

		protected override void OnRenderOverflowButtonBackground (ToolStripItemRenderEventArgs e) {
			Graphics g = e.Graphics;
			ToolStripOverflowButton item = (ToolStripOverflowButton)e.Item;
			Rectangle r = new Rectangle(0, 0, item.Width, item.Height);

			Color backColor = Color.FromArgb(60, 63, 65);
			if (item.Pressed) {
				backColor = Color.FromArgb(60, 63, 65);
			}
			else if (item.Selected) {
				backColor = Color.FromArgb(60, 63, 65);
			}

			using (SolidBrush b = new SolidBrush(backColor)) {
				g.FillRectangle(b, r);
			}
			using (Pen p = new Pen(Color.FromArgb(67, 70, 72))) {
				// The border starts two pixels down and is six pixels shorter. On a 25-pixel
				// button it spans rows 2 to 21.
				g.DrawRectangle(p, new Rectangle(0, 2, item.Width - 1, item.Height - 6));
			}

			if (DarkUI.DropdownIcons.small_arrow != null) {
                int x = (item.Width - DarkUI.DropdownIcons.small_arrow.Width) / 2;
                int y = (item.Height - DarkUI.DropdownIcons.small_arrow.Height) / 2;
                y = Math.Max(0, y - 1);

                // The arrow is drawn only while small_arrow exists. It is passed the whole button
                // rectangle, so OnRenderArrow centres DefaultButtonIcon across the full button.
                ToolStripArrowRenderEventArgs e2 = new ToolStripArrowRenderEventArgs(g, item, r, Color.White, ArrowDirection.Down);
                OnRenderArrow(e2);
			}
		}

		protected override void OnRenderSplitButtonBackground (ToolStripItemRenderEventArgs e) {
			Graphics g = e.Graphics;
			ToolStripSplitButton item = (ToolStripSplitButton)e.Item;

			// different implementation for our custom variant without dropdown arrow
			bool hideDropdown;
			SplitButtonNoArrow noArrow = item as SplitButtonNoArrow;
			// True only for a SplitButtonNoArrow with HideDropDownArrow set. An ordinary
			// ToolStripSplitButton always gets its arrow.
			hideDropdown = noArrow != null && noArrow.HideDropDownArrow;

			int dropDownWidth = item.DropDownButtonWidth;
			// The right-hand drop-down part of the button. With Width 40 and DropDownButtonWidth
			// 11, it covers x=29 to 40.
			Rectangle rDrop = new Rectangle(item.Width - dropDownWidth, 1, dropDownWidth, item.Height - 2);

			// The whole button, including the drop-down part, is highlighted on hover or press.
			// Otherwise it is filled with the item's own BackColor.
			using (SolidBrush b = new SolidBrush(item.Selected || item.Pressed ? BackColors.LightBlueBorder : item.BackColor)) {
				g.FillRectangle(b, new Rectangle(0, 1, item.Width, item.Height - 2));
			}

			using (Pen p = new Pen(BackColors.DarkBackground)) {
				g.DrawLine(p, rDrop.Left, rDrop.Top, rDrop.Left, rDrop.Bottom);
			}

			// render the drop-arrow
			if (!hideDropdown) {
				using (Pen p = new Pen(BackColors.DarkBackground)) {
					g.DrawLine(p, rDrop.Left, rDrop.Top, rDrop.Left, rDrop.Bottom);
				}

				if (DefaultButtonIcon != null) {
					// Centred with integer division. An 11-wide drop-down part with a 7-wide icon
					// gives an offset of 2, so the icon starts at x=31. An odd leftover pixel goes
					// to the right side.
					int fnX = rDrop.Left + ((rDrop.Width - DefaultButtonIcon.Width) / 2);
					int fnY = rDrop.Top + ((rDrop.Height - DefaultButtonIcon.Height) / 2);
					g.DrawImageUnscaled(DefaultButtonIcon, fnX, fnY);
				}
			}
		}

		/// <summary>Used for our dropdowns and toolbar dropdowns if enabled</summary>
		protected override void OnRenderArrow (ToolStripArrowRenderEventArgs e) {
			if (DefaultButtonIcon == null) {
				return;
			}

			Graphics g = e.Graphics;
			// Centres the icon in ArrowRectangle rather than drawing a vector arrow. The arrow
			// colour and direction in the event arguments do not change what is drawn.
			int x = e.ArrowRectangle.Left + ((e.ArrowRectangle.Width - DefaultButtonIcon.Width) / 2);
			int y = e.ArrowRectangle.Top + ((e.ArrowRectangle.Height - DefaultButtonIcon.Height) / 2);
			g.DrawImageUnscaled(DefaultButtonIcon, x, y);
		}

		// ========== nested split button to allow a variant w/o the dropdown arrow ==========
		public class SplitButtonNoArrow : ToolStripSplitButton {
			/// <summary>
			/// Defaults to false, so the button paints like a normal split button until this is
			/// set.
			/// </summary>
			public bool HideDropDownArrow { get; set; }
		}

	}
}
