/*
 * A dialog for creating or editing one custom menu link: title, URL, optional image path, default
 * width and height, and a dock mode. Built with an existing link, it copies that link into the
 * controls when it loads. With no link, it starts from the designer defaults. Save validates the
 * input, then either appends a new link to the settings' CustomLinks list or updates the given
 * link in place, and closes with OK. The title and URL boxes share one variables menu, and
 * _variableTargetControl records which box it inserts into. Dragging the header moves the
 * borderless window through Win32 messages.
 */
using go.ui.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using PelsaTec.Languages;
using PelsaTec.Settings;
using PelsaTec.Themes;
using PelsaTec.Helpers;

namespace PelsaTec
{
    public partial class DialogConfigMenu : DarkForm
    {
        /// <summary>
        /// The link being edited, or null to create one on save. After a successful save it holds
        /// the saved link, so the caller can read it back. The duplicate-title check skips it by
        /// reference, so an edited link must be the same object that sits in CustomLinks.
        /// </summary>
        public CustomLink theLink { get; set; }

        /// <summary>
        /// Used only by move_window, so that a drag on the header moves the window as a native
        /// title-bar drag would.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int LPAR);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with the HT_CAPTION hit-test makes Windows treat the press as a
        /// press on a title bar.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HT_CAPTION = 0x2;

        /// <summary>
        /// Set by the two variable buttons just before the shared menu opens. While it is null,
        /// which is the case until either button is clicked, VariableClick inserts nothing.
        /// </summary>
        private Control _variableTargetControl = null;

        /// <summary>
        /// InitializeComponent runs first. The link is only read later, in FormLoad, so storing it
        /// after layout is fine.
        /// </summary>
        public DialogConfigMenu(CustomLink theLink)
        {
            InitializeComponent();
            this.theLink = theLink;
        }

        /// <summary>
        /// Leaves theLink null, so a save from this dialog creates and appends a new link.
        /// </summary>
        public DialogConfigMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetupFinally must run after SetupImages, so that the link's own image can replace the
        /// default explore icon set there.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)
        {
            SetupGeneral();
            SetupImages();
            SetupLanguage();
            SetupFinally();
        }

        /// <summary>
        /// The header label, the header strip and the bare form surface all start a window drag.
        /// </summary>
        private void SetupGeneral()
        {
            this.headerNav_toolstripButton_headerText.MouseDown += this.move_window;
            this.headerNav_toolstrip_main.MouseDown += this.move_window;
            this.MouseDown += this.move_window;
        }

        /// <summary>
        /// Replaces the designer's resource images with the shared icon set, at runtime.
        /// </summary>
        private void SetupImages()
        {
            headerNav_toolstripButton_icon.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_settings_blue;
            headerNav_toolstripButton_exit.Image = renlavik.Icons.Action.Action16.fxgp_res_titlebarExit;
            headerNav_toolstripButton_help.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_help_16;

            toolstripButton_titleVariables.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_variable_16;
            toolstripButton_urlVariables.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_variable_16;
            toolstripButton_explore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_explore_16;
        }

        /// <summary>
        /// Localized strings overwrite the designer's English texts, so any text edited in the
        /// designer is lost at load.
        /// </summary>
        private void SetupLanguage()
        {
            headerNav_toolstripButton_headerText.Text = MyLanguage.CurrentLanguage.Settings.CustomMenuHeader;
            headerNav_toolstripButton_exit.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Done;
            headerNav_toolstripButton_help.Text = MyLanguage.CurrentLanguage.WindowHome.HelpDocuments;

            customMenu_label_title.Text = MyLanguage.CurrentLanguage.Settings.CustomMenuTitle;
            customMenu_label_url.Text = MyLanguage.CurrentLanguage.Settings.CustomMenuURL;
            customMenu_label_imagePath.Text = MyLanguage.CurrentLanguage.Settings.CustomMenuImage;
            customMenu_label_width.Text = MyLanguage.CurrentLanguage.WindowHome.DefaultWidth;
            customMenu_label_height.Text = MyLanguage.CurrentLanguage.WindowHome.DefaultHeight;
            button_saveWindow.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Save;
            button_closeWindow.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.CloseWindow;

            toolstripButton_titleVariables.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Variables;
            toolstripButton_urlVariables.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Variables;
            toolstripButton_explore.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.SelectIcon;

            customMenu_radio_tightDock.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.TightlyDocked;
            customMenu_radio_magnetic.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.MagneticDock;
            customMenu_radio_undock.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Undocked;
        }

        /// <summary>
        /// The width and height copied here must lie within the designer's range of 1 to 26000.
        /// </summary>
        private void SetupFinally()
        {
            if (this.theLink != null)
            {
                this.customMenu_text_title.Text = this.theLink.title;
                this.customMenu_text_url.Text = this.theLink.url;
                this.customMenu_text_path.Text = this.theLink.image_path;
                this.customMenu_numeric_width.Value = this.theLink.size.Value.Width;
                this.customMenu_numeric_height.Value = this.theLink.size.Value.Height;
                // Dock codes are 0 for tight, 1 for magnetic and 2 for undocked, the same codes
                // Save writes. Any other value leaves the designer default, Magnetic Dock,
                // checked.
                switch (this.theLink.dock)
                {
                    case 0:
                        this.customMenu_radio_tightDock.Checked = true;
                        break;
                    case 1:
                        this.customMenu_radio_magnetic.Checked = true;
                        break;
                    case 2:
                        this.customMenu_radio_undock.Checked = true;
                        break;
                }
                // An empty path keeps the default icon. A path that exists as given is loaded,
                // otherwise the path is tried relative to the app's Assets\Icons folder. If
                // neither exists, the icon from SetupImages stays.
                if (this.theLink.image_path == string.Empty)
                {
                    toolstripButton_explore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_explore_16;
                }
                else if (File.Exists(this.theLink.image_path))
                {
                    toolstripButton_explore.Image = Image.FromFile(this.theLink.image_path);
                }
                else if (File.Exists(Path.Combine(Interop.Helpers.MyCommonPaths.CurrentAppPath(), "Assets", "Icons", this.theLink.image_path)))
                {
                    toolstripButton_explore.Image = Image.FromFile(Path.Combine(Interop.Helpers.MyCommonPaths.CurrentAppPath(), "Assets", "Icons", this.theLink.image_path));
                }
            }
            else
            {
                toolstripButton_explore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_explore_16;
            }
        }

        /// <summary>
        /// Each time the window handle is created, it ORs one extra style bit onto the base style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style |= 0x00020000;
                return cp;
            }
        }

        /// <summary>
        /// Works only for the left button on Windows NT platforms. ReleaseCapture drops the mouse
        /// capture the clicked control holds, so that the following message can start the system
        /// drag.
        /// </summary>
        private void move_window(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Sets the target first, then opens the shared menu just below the title box's bottom-left
        /// corner.
        /// </summary>
        private void toolstripButton_titleVariables_Click(object sender, EventArgs e)
        {
            _variableTargetControl = customMenu_text_title;
            menu_variables.Show(customMenu_text_title, new Point(0, customMenu_text_title.Height));
        }

        /// <summary>
        /// Same as the title button, but it aims the shared menu at the URL box.
        /// </summary>
        private void toolstripButton_urlVariables_Click(object sender, EventArgs e)
        {
            _variableTargetControl = customMenu_text_url;
            menu_variables.Show(customMenu_text_url, new Point(0, customMenu_text_url.Height));
        }

        /// <summary>
        /// The dialog starts in Assets\Icons under the startup path. The chosen full path goes into
        /// the path box and is previewed at once on the button.
        /// </summary>
        private void toolstripButton_explore_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = MyLanguage.CurrentLanguage.GeneralAppLabels.PNGFilterImageFiles;
            openFileDialog1.Title = MyLanguage.CurrentLanguage.GeneralAppLabels.SelectJpgPng;
            openFileDialog1.InitialDirectory = Path.Combine(Application.StartupPath, "Assets\\Icons");
            openFileDialog1.Multiselect = false;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.customMenu_text_path.Text = openFileDialog1.FileName;
                toolstripButton_explore.Image = Image.FromFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// On a modal form, setting DialogResult also closes it. Abort lets the caller tell this
        /// exit apart from Save (OK) and Cancel.
        /// </summary>
        private void header_button_exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Opens the help page for this dialog, a path relative to the documentation folder.
        /// </summary>
        private void headerNav_toolstripButton_help_Click(object sender, EventArgs e)
        {
            MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Main\Home\CustomMenu.html");
        }

        /// <summary>
        /// Checks run in order, and a failure shows a warning and returns with the dialog still
        /// open. The URL must be non-empty. The image path must be empty, an existing file, or an
        /// existing file under Assets\Icons. Titles are compared trimmed and lower-cased, so "
        /// Charts" collides with "charts ".
        /// </summary>
        private void button_saveWindow_Click(object sender, EventArgs e)
        {
            //make sure the url is valid
            if (this.customMenu_text_url.Text == string.Empty)
            {
                DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowCustomMenuSettings.EnterAValidShortcut, MyLanguage.CurrentLanguage.GeneralAppLabels.Failed);
                return;
            }
            //make sure the image path is valid
            if (!File.Exists(this.customMenu_text_path.Text) && this.customMenu_text_path.Text != string.Empty && !File.Exists(Path.Combine(Interop.Helpers.MyCommonPaths.CurrentAppPath(), "Assets", "Icons", this.customMenu_text_path.Text)))
            {
                DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowCustomMenuSettings.InvalidImagePath, MyLanguage.CurrentLanguage.GeneralAppLabels.Failed);
                return;
            }

            // A new link is checked against every existing title, then built from the controls and
            // appended to the in-memory settings list.
            if (this.theLink == null)
            {
                foreach (CustomLink custom in MySettings.CurrentSettings.GeneralSettings.CustomLinks)
                {
                    if (custom.title.Trim().ToLower() == this.customMenu_text_title.Text.Trim().ToLower())
                    {
                        DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowCustomMenuSettings.TitleAlreadyExists, MyLanguage.CurrentLanguage.GeneralAppLabels.Failed);
                        return;
                    }
                }

                this.theLink = new CustomLink();
                this.theLink.title = customMenu_text_title.Text;
                this.theLink.url = customMenu_text_url.Text;
                this.theLink.image_path = customMenu_text_path.Text;
                this.theLink.size = new Size((int)customMenu_numeric_width.Value, (int)customMenu_numeric_height.Value);
                // Exactly one radio is expected to be checked, so undocked (2) is the fallback
                // when neither of the other two is.
                if (customMenu_radio_tightDock.Checked)
                {
                    theLink.dock = 0;
                }
                else if (customMenu_radio_magnetic.Checked)
                {
                    theLink.dock = 1;
                }
                else
                {
                    theLink.dock = 2;
                }
                MySettings.CurrentSettings.GeneralSettings.CustomLinks.Add(this.theLink);
            }
            else //This is not a new link
            {
                // The edited link is skipped by reference, so keeping its own title is not
                // reported as a duplicate.
                foreach (CustomLink custom in MySettings.CurrentSettings.GeneralSettings.CustomLinks)
                {
                    if (custom != this.theLink)
                    {
                        if (custom.title.Trim().ToLower() == this.customMenu_text_title.Text.Trim().ToLower())
                        {
                            DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowCustomMenuSettings.TitleAlreadyExists, MyLanguage.CurrentLanguage.GeneralAppLabels.Failed);
                            return;
                        }
                    }
                }
                this.theLink.title = customMenu_text_title.Text;
                this.theLink.url = customMenu_text_url.Text;
                this.theLink.image_path = customMenu_text_path.Text;
                this.theLink.size = new Size((int)customMenu_numeric_width.Value, (int)customMenu_numeric_height.Value);
                if (customMenu_radio_tightDock.Checked)
                {
                    theLink.dock = 0;
                }
                else if (customMenu_radio_magnetic.Checked)
                {
                    theLink.dock = 1;
                }
                else
                {
                    theLink.dock = 2;
                }
            }

            // OK tells the caller that theLink now holds the saved values.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Both variable items share VariableClick, which inserts the item's own text, such as
        /// "{pairName}".
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            VariableClick(sender, e);
        }

        private void menu_variables_pairNameTrim_Click(object sender, EventArgs e)
        {
            VariableClick(sender, e);
        }

        /// <summary>
        /// A double-click on the header icon closes the dialog the same way the exit button does.
        /// </summary>
        private void headerNav_toolstripButton_icon_DoubleClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Hover colours come from the theme.
        /// </summary>
        private void header_button_exit_MouseEnter(object sender, EventArgs e)
        {
            headerNav_toolstripButton_exit.BackColor = MyAppTheme.Actions.Exit;
        }

        private void header_button_exit_MouseLeave(object sender, EventArgs e)
        {
            // Restores the header strip's designer colour (60, 63, 65), not a theme colour.
            headerNav_toolstripButton_exit.BackColor = System.Drawing.Color.FromArgb(60, 63, 65);
        }

        private void button_saveWindow_MouseEnter(object sender, EventArgs e)
        {
            button_saveWindow.BackColor = MyAppTheme.Actions.AIBlue;
        }

        private void button_saveWindow_MouseLeave(object sender, EventArgs e)
        {
            button_saveWindow.BackColor = MyAppTheme.UI.BackgroundDark;
        }

        private void button_closeWindow_MouseEnter(object sender, EventArgs e)
        {
            button_closeWindow.BackColor = MyAppTheme.Actions.Exit;
        }

        private void button_closeWindow_MouseLeave(object sender, EventArgs e)
        {
            button_closeWindow.BackColor = MyAppTheme.UI.BackgroundDark;
        }

        /// <summary>
        /// Inserts the clicked item's text at the caret of the target box and moves the caret past
        /// it. Example: text "ab" with the caret at 1, plus "{pairName}" (10 characters), gives
        /// "a{pairName}b" with the caret at 11. Any selected text is kept, and the insert goes
        /// before it.
        /// </summary>
        private void VariableClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            string variable = item.Text;

            if (_variableTargetControl != null)
            {
                TextBoxBase textBox = _variableTargetControl as TextBoxBase;
                if (textBox != null)
                {
                    int selectionStart = textBox.SelectionStart;
                    // Replacing Text raises TextChanged. For the title box that runs the character
                    // filter, which leaves braces alone.
                    textBox.Text = textBox.Text.Insert(selectionStart, variable);
                    textBox.SelectionStart = selectionStart + variable.Length;
                }
            }
        }

        /// <summary>
        /// Strips &amp;, |, &lt;, &gt; and double quotes from the title as the user types. Setting
        /// Text raises this handler again, but the second pass finds nothing to remove, so it stops
        /// there.
        /// </summary>
        private void customMenu_text_title_TextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;

            // Remove characters that are not allowed in the title
            string cleanedText = textBox.Text;
            foreach (char c in new char[] { '&', '|', '<', '>', '\"' })
            {
                cleanedText = cleanedText.Replace(c.ToString(), "");
            }

            if (cleanedText != textBox.Text)
            {
                // Assumes a single character was just typed. Example: in "ab" with the caret at 3
                // after typing "<", the text becomes "ab" with the caret at 2. A paste with
                // several stripped characters moves the caret back by only one.
                int selectionStart = textBox.SelectionStart - 1;
                textBox.Text = cleanedText;
                textBox.SelectionStart = Math.Max(selectionStart, 0);
            }
        }
    }
}
