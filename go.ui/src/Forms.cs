/*
 * A dark form with an optional flat border, and the message boxes built on it. Every public Show
 * method funnels into one private Show. That method maps the button set to DialogResult values,
 * builds a DarkForm sized from the measured text, adds one DarkButton per result along the bottom
 * right, and shows it modally. Setting AutoAnswer skips the form entirely. Captions come from the
 * mutable MessageBoxText fields, which are read each time a box is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using go.ui.Controls;

namespace go.ui.Forms {

	/// <summary>Dark form; FlatBorder draws a one-pixel border in FlatBorderColor (none while it is empty).</summary>
	public class DarkForm : Form {
		bool flatBorder;
		Color flatBorderColor = BackColors.LightBorder;

		/// <summary>
		/// Invalidate forces a repaint, so toggling the border or changing its colour shows without
		/// a resize.
		/// </summary>
		public bool FlatBorder { get { return flatBorder; } set { flatBorder = value; Invalidate(); } }
		public Color FlatBorderColor { get { return flatBorderColor; } set { flatBorderColor = value; Invalidate(); } }

		public DarkForm () {
			BackColor = BackColors.GreyBackground;
			ForeColor = ForeColors.standardLighest_text;
			ResizeRedraw = true;
		}

		protected override void OnPaint (PaintEventArgs e) {
			base.OnPaint(e);
			if (flatBorder && flatBorderColor.A > 0) {
				using (Pen p = new Pen(flatBorderColor)) {
					e.Graphics.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
				}
			}
		}
	}

	public enum DarkDialogButton { Ok, OkCancel, YesNo, YesNoCancel }

	public enum DarkMessageBoxIcon { Warning }

	public static class DarkDialog {
		/// <summary>Button captions of DarkMessageBox (set to the user's language at start-up).</summary>
		public static class MessageBoxText {
			public static string Ok = "OK", Cancel = "Cancel", Yes = "Yes", No = "No", Retry = "Retry",
				Close = "Close", Ignore = "Ignore", Abort = "Abort";
		}
	}

	/// <summary>Modal dark message box; returns the DialogResult of the button pressed.</summary>
	public static class DarkMessageBox {

		/// <summary>When set (tests), called with the text instead of showing the box; its result is returned.</summary>
		public static Func<string, DialogResult> AutoAnswer;

		public static DialogResult ShowWarning (IWin32Window owner, string text, string caption, DarkDialogButton buttons = DarkDialogButton.Ok) {
			return Show(owner, text, caption, SystemIcons.Warning, buttons, null, out _);
		}

		public static DialogResult ShowError (IWin32Window owner, string text, string caption, DarkDialogButton buttons = DarkDialogButton.Ok) {
			return Show(owner, text, caption, SystemIcons.Error, buttons, null, out _);
		}

		public static DialogResult ShowInformation (IWin32Window owner, string text, string caption, DarkDialogButton buttons = DarkDialogButton.Ok) {
			return Show(owner, text, caption, SystemIcons.Information, buttons, null, out _);
		}

		public static DialogResult ShowQuestion (IWin32Window owner, string text, string caption, DarkDialogButton buttons) {
			return Show(owner, text, caption, SystemIcons.Question, buttons, null, out _);
		}

		/// <summary>Message box with a check box captioned checkText; its state is returned in checkState.</summary>
		public static DialogResult ShowDialogQuestion (IWin32Window owner, string text, string caption, DarkMessageBoxIcon icon,
			DarkDialogButton buttons, out CheckState checkState, string checkText) {
			return Show(owner, text, caption, SystemIcons.Warning, buttons, checkText, out checkState);
		}

		static DialogResult Show (IWin32Window owner, string text, string caption, Icon icon, DarkDialogButton buttons,
			string checkText, out CheckState checkState) {
			// Assigned first so the out parameter is set on every path; with AutoAnswer, the check
			// state is always Unchecked.
			checkState = CheckState.Unchecked;
			if (AutoAnswer != null) {
				return AutoAnswer(text);
			}

			// Buttons run left to right in this order; any value other than Ok, OkCancel or YesNo
			// falls through to Yes, No, Cancel.
			DialogResult[] results = buttons == DarkDialogButton.Ok ? new[] { DialogResult.OK }
				: buttons == DarkDialogButton.OkCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
				: buttons == DarkDialogButton.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
				: new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };

			using (DarkForm f = new DarkForm()) {
				f.Text = caption ?? "";
				f.FormBorderStyle = FormBorderStyle.FixedDialog;
				f.MinimizeBox = f.MaximizeBox = f.ShowInTaskbar = false;
				f.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

				// Width is capped at 420 pixels with word wrap; a height of 0 leaves the height
				// unbounded.
				Size textSize = TextRenderer.MeasureText(text ?? "", f.Font, new Size(420, 0), TextFormatFlags.WordBreak);
				f.Controls.Add(new PictureBox { Image = icon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
				f.Controls.Add(new DarkLabel { Text = text ?? "", Location = new Point(56, 14), Size = textSize });
				// Content starts 14 pixels below the taller of the icon (bottom at 44) and the
				// text: a 45-pixel text gives max(44, 59) + 14 = 73.
				int y = Math.Max(44, 14 + textSize.Height) + 14;

				DarkCheckBox check = null;
				if (checkText != null) {
					check = new DarkCheckBox { Text = checkText, AutoSize = true, Location = new Point(56, y) };
					f.Controls.Add(check);
					y += 28;
				}

				// Wide enough for the text or the buttons: a 300-pixel text needs 372 and two
				// buttons need 192, so the width is 372. Buttons are 80 wide on an 88-pixel pitch,
				// so the last one ends 8 pixels from the right.
				int width = Math.Max(56 + textSize.Width + 16, results.Length * 88 + 16);
				for (int i = 0; i < results.Length; i++) {
					DialogResult r = results[i];
					DarkButton b = new DarkButton {
						DialogResult = r, Size = new Size(80, 26), Location = new Point(width - (results.Length - i) * 88, y),
						Text = r == DialogResult.OK ? DarkDialog.MessageBoxText.Ok : r == DialogResult.Yes ? DarkDialog.MessageBoxText.Yes
							: r == DialogResult.No ? DarkDialog.MessageBoxText.No : DarkDialog.MessageBoxText.Cancel
					};
					f.Controls.Add(b);
					if (i == 0) f.AcceptButton = b;
					// Overwritten on each pass, so Escape maps to the last button: Cancel for
					// OkCancel and YesNoCancel, No for YesNo, OK for Ok.
					f.CancelButton = b;
				}
				// 38 covers the 26-pixel button row plus a 12-pixel bottom margin.
				f.ClientSize = new Size(width, y + 38);

				DialogResult result = f.ShowDialog(owner);
				// Read after the modal loop returns but before the using block disposes the form.
				if (check != null) checkState = check.CheckState;
				return result;
			}
		}
	}
}
