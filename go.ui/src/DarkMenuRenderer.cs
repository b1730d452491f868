/*
 * Paints menus, context menus and strips in the dark palette. Initialize sets the strip's
 * BackColor, which the background fill then reads. Each override draws its part flat without the
 * base styling; item checks and arrows add colour first and then hand off to the base.
 */
using System.Drawing;
using System.Windows.Forms;

namespace go.ui.Renderers {

	/// <summary>Dark renderer for menus and context menus; base of DarkToolStripRenderer.</summary>
	public class DarkMenuRenderer : ToolStripRenderer {

		public DarkMenuRenderer () : base () { }

		protected override void Initialize (ToolStrip toolStrip) {
			base.Initialize(toolStrip);
			toolStrip.BackColor = BackColors.GreyBackground;
			toolStrip.ForeColor = ForeColors.standardLighest_text;
		}

		protected override void OnRenderToolStripBackground (ToolStripRenderEventArgs e) {
			using (SolidBrush b = new SolidBrush(e.ToolStrip.BackColor)) {
				e.Graphics.FillRectangle(b, e.AffectedBounds);
			}
		}

		/// <summary>Drop-down menus get a light border; strips get none.</summary>
		protected override void OnRenderToolStripBorder (ToolStripRenderEventArgs e) {
			if (e.ToolStrip is ToolStripDropDown) {
				using (Pen p = new Pen(BackColors.LightBorder)) {
					// Minus one keeps the right and bottom edge lines inside the drop-down.
					e.Graphics.DrawRectangle(p, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
				}
			}
		}

		protected override void OnRenderMenuItemBackground (ToolStripItemRenderEventArgs e) {
			if (e.Item.Enabled && (e.Item.Selected || e.Item.Pressed)) {
				using (SolidBrush b = new SolidBrush(BackColors.GreySelection)) {
					// Starts at x 2 and is 3 pixels narrower, leaving a 2-pixel margin on the left
					// and 1 pixel on the right.
					e.Graphics.FillRectangle(b, new Rectangle(2, 0, e.Item.Width - 3, e.Item.Height));
				}
			}
		}

		protected override void OnRenderItemCheck (ToolStripItemImageRenderEventArgs e) {
			using (SolidBrush b = new SolidBrush(BackColors.LightBlueBorder)) {
				// The check area is filled first so the base check mark is drawn on top of it.
				e.Graphics.FillRectangle(b, e.ImageRectangle);
			}
			base.OnRenderItemCheck(e);
		}

		protected override void OnRenderSeparator (ToolStripSeparatorRenderEventArgs e) {
			int y = e.Item.Height / 2;
			using (Pen p = new Pen(BackColors.LightBorder)) {
				e.Graphics.DrawLine(p, 4, y, e.Item.Width - 4, y);
			}
		}

		protected override void OnRenderArrow (ToolStripArrowRenderEventArgs e) {
			e.ArrowColor = ForeColors.standardLighest_text;
			base.OnRenderArrow(e);
		}
	}
}
