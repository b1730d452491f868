/*
 * Hosts a web page inside a dark-themed window, filling a currency pair into a saved link's
 * address and title. The constructor builds the controls, then applies the link's size, the title,
 * the icons, the language text and the window icon. WebView2 setup and the first navigation wait
 * for the Load event. The address bar and Go button turn typed text into an http/https address, a
 * "www" host or a query for the configured search engine. The View menu holds three dock choices
 * that other code reads through properties, and the favorite button stores the current page as a
 * new custom link.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelsaTec.Interop;
using PelsaTec.Interop.Strings;
using PelsaTec.Helpers;
using PelsaTec.Languages;
using System.IO;
using renlavik.Icons.Action;
using System.Net.Http;
using PelsaTec.Settings;

namespace PelsaTec
{
    public class FormWithBrowser : go.ui.Forms.DarkForm
    {
        private go.ui.Controls.DarkToolStrip topNav_toolstripMain;
        private ToolStripTextBox topNav_toolstripText_addressBar;
        private go.ui.Controls.DarkContextMenu darkContextMenu1;
        private ToolStripMenuItem topNav_toolstripButton_tightDock;
        private ToolStripMenuItem topNav_toolstripButton_magneticDock;
        private ToolStripSeparator topNav_separator01;
        private ToolStripMenuItem topNav_toolstripButton_noDock;
        private ToolStripDropDownButton topNav_toolstripDropdown_View;
        private ToolStripButton topNav_toolstripButton_addressGo;
        private ToolStripButton topNav_toolstripButton_enlarge;
        private ToolStripButton topNav_toolstripButton_newTab;
        private ToolStripMenuItem topNav_toolstripButton_openTabBrowser;
        private ToolStripMenuItem topNav_toolstripButton_openTabsBrowser;
        private ToolStripButton topNav_toolstripButton_addCustom;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Navigation through its CoreWebView2 needs the Load handler's EnsureCoreWebView2Async to
        /// have finished first.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webView2;
        private go.ui.Controls.DarkStatusStrip darkStatusStrip1;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// The link supplies url, title, size, image_path and dock. With a null currencyPair,
        /// ReturnVars gives empty url and title, so nothing is navigated.
        /// </summary>
        public FormWithBrowser(CustomLink url,string currencyPair)
        {
            // Must run first, because the size, icon and text steps below write to controls
            // created here.
            FormLoad();
            UseWaitCursor = true;
            // For the pair "EUR/USD", "{pairName.Trim}" becomes "EURUSD" and "{pairName}" stays
            // "EUR/USD".
            string tempUrl = ReturnVars(url.url,currencyPair);
            if (url.size.HasValue)
            {
                Size = url.size.Value;
            }
            Text = ReturnVars(url.title,currencyPair) ?? "";
            SetupIcons();
            SetupLanguage();
            var iconPath = url.image_path;
            // An empty image_path means the pair's own 16-pixel image is used. A null or
            // whitespace path leaves the default icon.
            if (url.image_path == string.Empty)
            {
                try
                {
                    // Try: image, name
                    using (var bmp = new Bitmap(CurrencyImageHelper.GetCurrencyImage(currencyPair, 16)))
                    {
                        // GetHicon makes a native icon handle from the bitmap, which
                        // Icon.FromHandle wraps for the window.
                        var iconHandle = bmp.GetHicon();
                        Icon = Icon.FromHandle(iconHandle);
                    }
                }
                catch
                {
                    // ignore
                }
            } else if (!string.IsNullOrWhiteSpace(iconPath))
            {
                // First collapses doubled backslashes, then turns each backslash into the platform
                // separator. For example, "icons\\eur.png" becomes "icons/eur.png" on Unix.
                iconPath = iconPath.Replace("\\\\", "\\").Replace("\\", Path.DirectorySeparatorChar.ToString()); 
                if (!File.Exists(iconPath))
                {
                    // Falls back to Assets/Icons under the application folder, joined with the raw
                    // image_path and normalized the same way.
                    iconPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Icons", url.image_path);
                iconPath = iconPath.Replace("\\\\", "\\").Replace("\\", Path.DirectorySeparatorChar.ToString()); 
                }
                // If neither location exists, the window keeps its default icon.
                if (File.Exists(iconPath))
                {
                    try
                    {
                        // Try: image, name
                        using (var bmp = new Bitmap(iconPath))
                        {
                            var iconHandle = bmp.GetHicon();
                            Icon = Icon.FromHandle(iconHandle);
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
            // The rest of setup runs on Load, after the window handle exists, and awaits WebView2
            // creation on the shared environment.
            Load += async (s, e) =>
            {
                await webView2.EnsureCoreWebView2Async(WebView2Helpers.SharedEnvironment);
                // The stored dock number is compared with DockMode. Any unknown value falls back
                // to magnetic docking.
                switch (url.dock)
                {
                    case (int)DockMode.tightDock:
                        topNav_toolstripButton_tightDock.Checked = true;
                        break;
                    case (int)DockMode.magneticDock:
                        topNav_toolstripButton_magneticDock.Checked = true;
                        break;
                    case (int)DockMode.noDock:
                        topNav_toolstripButton_noDock.Checked = true;
                        break;
                    default:
                        topNav_toolstripButton_magneticDock.Checked = true;
                        break;
                }

                topNav_toolstripText_addressBar.Text = tempUrl;
                // Called once by hand so the address bar gets its width from the real toolstrip
                // size.
                FormResize(this, EventArgs.Empty);
                // webView2 is WebView2 control
                webView2.CoreWebView2.Settings.IsStatusBarEnabled = false;
                // Empty when the pair was null or the link had no url, which leaves the view
                // blank.
                if (tempUrl != string.Empty)
                {
                    webView2.CoreWebView2.Navigate(tempUrl);
                }
            };
            // Runs before Load fires, so the wait cursor covers only the synchronous constructor
            // steps.
            UseWaitCursor = false;
        }
        private void FormLoad()
        {
            
            InitializeComponent();

        }

        /// <summary>
        /// Gives the address bar whatever width the View, favorite and Go buttons and a 38-pixel
        /// margin leave. At the designer width that is 784 − (48 + 32 + 32) − 38 = 634.
        /// </summary>
        private void FormResize(object sender, EventArgs e)
        {
            int parentWidth = topNav_toolstripMain.Width; // The width of the toolstrip or container
            int menuButtonWidth = topNav_toolstripDropdown_View.Width+ topNav_toolstripButton_addCustom.Width+ topNav_toolstripButton_addressGo.Width; // The width of the last clickable menu item
            int padding = 38; // Extra space to avoid touching the edges
            // Resize the editable toolstrip; its box is held to that width, as mono lays a hosted box out at its text's width
            topNav_toolstripText_addressBar.TextBox.MinimumSize = topNav_toolstripText_addressBar.TextBox.MaximumSize = new Size(parentWidth - menuButtonWidth - padding, 0);
            topNav_toolstripText_addressBar.Width = parentWidth- menuButtonWidth- padding;
        }
        
        /// <summary>
        /// Button images come from the Action16 resource set.
        /// </summary>
        private void SetupIcons()
        {
            topNav_toolstripButton_enlarge.Image = Action16.fxgp_res_stretch;
            topNav_toolstripButton_newTab.Image = Action16.fxgp_res_plus_purple;
            topNav_toolstripButton_addCustom.Image = Action16.fxgp_favorite_16;
            topNav_toolstripButton_addressGo.Image = Action16.fxgp_res_go_green;

        }

        /// <summary>
        /// Labels are read from the current language only here, at construction.
        /// </summary>
        private void SetupLanguage()
        {
            topNav_toolstripButton_addCustom.Text = MyLanguage.CurrentLanguage.WindowHome.AddToCustom;
            topNav_toolstripButton_addressGo.Text = MyLanguage.CurrentLanguage.WindowHome.Go;
            topNav_toolstripDropdown_View.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_view_red;
            topNav_toolstripDropdown_View.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.View;
            topNav_toolstripButton_tightDock.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.TightlyDocked;
            topNav_toolstripButton_magneticDock.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.MagneticDock;
            topNav_toolstripButton_noDock.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Undocked;
            topNav_toolstripButton_openTabBrowser.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.OpenTabInBrowser;
            topNav_toolstripButton_openTabsBrowser.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.OpenTabsInBrowser;
        }

        /// <summary>
        /// Builds the top toolstrip (35 high), the browser below it at y 37 (anchored on all sides)
        /// and a status strip at the bottom. Layout is suspended during setup and resumed at the
        /// end. Enlarge, favorite, new tab, separator3 and "open all tabs" start hidden. Resize is
        /// hooked to FormResize.
        /// </summary>
        private void InitializeComponent()
        {
            Color darkBack = Color.FromArgb(60, 63, 65);
            Color lightFore = Color.FromArgb(220, 220, 220);

            topNav_toolstripMain = new go.ui.Controls.DarkToolStrip();
            topNav_toolstripDropdown_View = new ToolStripDropDownButton();
            darkContextMenu1 = new go.ui.Controls.DarkContextMenu();
            topNav_toolstripButton_tightDock = new ToolStripMenuItem();
            topNav_toolstripButton_magneticDock = new ToolStripMenuItem();
            topNav_toolstripButton_noDock = new ToolStripMenuItem();
            topNav_separator01 = new ToolStripSeparator();
            topNav_toolstripButton_openTabBrowser = new ToolStripMenuItem();
            topNav_toolstripButton_openTabsBrowser = new ToolStripMenuItem();
            topNav_toolstripButton_enlarge = new ToolStripButton();
            topNav_toolstripText_addressBar = new ToolStripTextBox();
            toolStripSeparator1 = new ToolStripSeparator();
            topNav_toolstripButton_addressGo = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            topNav_toolstripButton_addCustom = new ToolStripButton();
            topNav_toolstripButton_newTab = new ToolStripButton();
            webView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            darkStatusStrip1 = new go.ui.Controls.DarkStatusStrip();
            topNav_toolstripMain.SuspendLayout();
            darkContextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webView2).BeginInit();
            SuspendLayout();

            // topNav_toolstripMain
            topNav_toolstripMain.AutoSize = false;
            topNav_toolstripMain.BackColor = darkBack;
            topNav_toolstripMain.Font = new Font("Segoe UI", 9F);
            topNav_toolstripMain.ForeColor = lightFore;
            topNav_toolstripMain.GripStyle = ToolStripGripStyle.Hidden;
            topNav_toolstripMain.Items.AddRange(new ToolStripItem[]
            {
                topNav_toolstripDropdown_View,
                topNav_toolstripButton_enlarge,
                topNav_toolstripText_addressBar,
                toolStripSeparator1,
                topNav_toolstripButton_addressGo,
                toolStripSeparator3,
                topNav_toolstripButton_addCustom,
                topNav_toolstripButton_newTab
            });
            topNav_toolstripMain.Location = new Point(0, 0);
            topNav_toolstripMain.Name = "topNav_toolstripMain";
            topNav_toolstripMain.Size = new Size(784, 35);
            topNav_toolstripMain.TabIndex = 1;
            topNav_toolstripMain.Text = "Docked";

            // topNav_toolstripDropdown_View
            topNav_toolstripDropdown_View.BackColor = darkBack;
            topNav_toolstripDropdown_View.DropDown = darkContextMenu1;
            topNav_toolstripDropdown_View.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            topNav_toolstripDropdown_View.ForeColor = lightFore;
            topNav_toolstripDropdown_View.ImageTransparentColor = Color.Magenta;
            topNav_toolstripDropdown_View.Name = "topNav_toolstripDropdown_View";
            topNav_toolstripDropdown_View.Overflow = ToolStripItemOverflow.Never;
            topNav_toolstripDropdown_View.Size = new Size(48, 32);
            topNav_toolstripDropdown_View.Text = "View";

            // darkContextMenu1
            darkContextMenu1.BackColor = darkBack;
            darkContextMenu1.ForeColor = lightFore;
            darkContextMenu1.Items.AddRange(new ToolStripItem[]
            {
                topNav_toolstripButton_tightDock,
                topNav_toolstripButton_magneticDock,
                topNav_toolstripButton_noDock,
                topNav_separator01,
                topNav_toolstripButton_openTabBrowser,
                topNav_toolstripButton_openTabsBrowser
            });
            darkContextMenu1.Name = "darkContextMenu1";
            darkContextMenu1.OwnerItem = topNav_toolstripDropdown_View;
            darkContextMenu1.Size = new Size(220, 143);
            darkContextMenu1.Opening += darkContextMenu1_Opening;

            // topNav_toolstripButton_tightDock
            topNav_toolstripButton_tightDock.BackColor = darkBack;
            topNav_toolstripButton_tightDock.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            topNav_toolstripButton_tightDock.ForeColor = lightFore;
            topNav_toolstripButton_tightDock.Name = "topNav_toolstripButton_tightDock";
            topNav_toolstripButton_tightDock.Size = new Size(219, 22);
            topNav_toolstripButton_tightDock.Text = "&Tightly Dock";
            topNav_toolstripButton_tightDock.Click += topNav_toolstripButton_tightDock_Click;

            // topNav_toolstripButton_magneticDock
            topNav_toolstripButton_magneticDock.BackColor = darkBack;
            topNav_toolstripButton_magneticDock.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            topNav_toolstripButton_magneticDock.ForeColor = lightFore;
            topNav_toolstripButton_magneticDock.Name = "topNav_toolstripButton_magneticDock";
            topNav_toolstripButton_magneticDock.Size = new Size(219, 22);
            topNav_toolstripButton_magneticDock.Text = "&Magnetic Dock";
            topNav_toolstripButton_magneticDock.Click += topNav_toolstripButton_magneticDock_Click;

            // topNav_toolstripButton_noDock
            topNav_toolstripButton_noDock.BackColor = darkBack;
            topNav_toolstripButton_noDock.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            topNav_toolstripButton_noDock.ForeColor = lightFore;
            topNav_toolstripButton_noDock.Name = "topNav_toolstripButton_noDock";
            topNav_toolstripButton_noDock.Size = new Size(219, 22);
            topNav_toolstripButton_noDock.Text = "&Undocked";
            topNav_toolstripButton_noDock.Click += topNav_toolstripButton_noDock_Click;

            // topNav_separator01
            topNav_separator01.BackColor = darkBack;
            topNav_separator01.ForeColor = lightFore;
            topNav_separator01.Margin = new Padding(0, 0, 0, 1);
            topNav_separator01.Name = "topNav_separator01";
            topNav_separator01.Size = new Size(216, 6);

            // topNav_toolstripButton_openTabBrowser
            topNav_toolstripButton_openTabBrowser.BackColor = darkBack;
            topNav_toolstripButton_openTabBrowser.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            topNav_toolstripButton_openTabBrowser.ForeColor = lightFore;
            topNav_toolstripButton_openTabBrowser.Name = "topNav_toolstripButton_openTabBrowser";
            topNav_toolstripButton_openTabBrowser.Size = new Size(219, 22);
            topNav_toolstripButton_openTabBrowser.Text = "&Open tab in browser";
            topNav_toolstripButton_openTabBrowser.Click += toolStripMenuItem4_Click;

            // topNav_toolstripButton_openTabsBrowser
            topNav_toolstripButton_openTabsBrowser.BackColor = darkBack;
            topNav_toolstripButton_openTabsBrowser.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            topNav_toolstripButton_openTabsBrowser.ForeColor = lightFore;
            topNav_toolstripButton_openTabsBrowser.Name = "topNav_toolstripButton_openTabsBrowser";
            topNav_toolstripButton_openTabsBrowser.Size = new Size(219, 22);
            topNav_toolstripButton_openTabsBrowser.Text = "Open &all tabs in browser";
            topNav_toolstripButton_openTabsBrowser.Visible = false;

            // topNav_toolstripButton_enlarge
            topNav_toolstripButton_enlarge.AutoSize = false;
            topNav_toolstripButton_enlarge.BackColor = darkBack;
            topNav_toolstripButton_enlarge.DisplayStyle = ToolStripItemDisplayStyle.Image;
            topNav_toolstripButton_enlarge.ForeColor = lightFore;
            topNav_toolstripButton_enlarge.ImageScaling = ToolStripItemImageScaling.None;
            topNav_toolstripButton_enlarge.ImageTransparentColor = Color.Magenta;
            topNav_toolstripButton_enlarge.Name = "topNav_toolstripButton_enlarge";
            topNav_toolstripButton_enlarge.Size = new Size(32, 32);
            topNav_toolstripButton_enlarge.Text = "Enlarge";
            topNav_toolstripButton_enlarge.Visible = false;
            topNav_toolstripButton_enlarge.Click += topNav_toolstripButton_enlarge_Click;

            // topNav_toolstripText_addressBar
            topNav_toolstripText_addressBar.AcceptsReturn = true;
            topNav_toolstripText_addressBar.AutoSize = false;
            topNav_toolstripText_addressBar.BackColor = darkBack;
            topNav_toolstripText_addressBar.BorderStyle = BorderStyle.FixedSingle;
            topNav_toolstripText_addressBar.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            topNav_toolstripText_addressBar.ForeColor = lightFore;
            topNav_toolstripText_addressBar.Name = "topNav_toolstripText_addressBar";
            topNav_toolstripText_addressBar.Overflow = ToolStripItemOverflow.Never;
            topNav_toolstripText_addressBar.Size = new Size(330, 25);
            topNav_toolstripText_addressBar.Enter += topNav_toolstripText_addressBar_Enter;
            topNav_toolstripText_addressBar.Leave += topNav_toolstripText_addressBar_Leave;
            topNav_toolstripText_addressBar.KeyDown += topNav_toolstripText_addressBar_KeyDown;

            // toolStripSeparator1
            toolStripSeparator1.BackColor = darkBack;
            toolStripSeparator1.ForeColor = lightFore;
            toolStripSeparator1.Margin = new Padding(0, 0, 2, 0);
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 35);

            // topNav_toolstripButton_addressGo
            topNav_toolstripButton_addressGo.AutoSize = false;
            topNav_toolstripButton_addressGo.BackColor = darkBack;
            topNav_toolstripButton_addressGo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            topNav_toolstripButton_addressGo.ForeColor = lightFore;
            topNav_toolstripButton_addressGo.ImageTransparentColor = Color.Magenta;
            topNav_toolstripButton_addressGo.Name = "topNav_toolstripButton_addressGo";
            topNav_toolstripButton_addressGo.Overflow = ToolStripItemOverflow.Never;
            topNav_toolstripButton_addressGo.Size = new Size(32, 32);
            topNav_toolstripButton_addressGo.Text = "Go";
            topNav_toolstripButton_addressGo.Click += topNav_toolstripButton_addressGo_Click;

            // toolStripSeparator3
            toolStripSeparator3.BackColor = darkBack;
            toolStripSeparator3.ForeColor = lightFore;
            toolStripSeparator3.Margin = new Padding(0, 0, 2, 0);
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 35);
            toolStripSeparator3.Visible = false;

            // topNav_toolstripButton_addCustom
            topNav_toolstripButton_addCustom.AutoSize = false;
            topNav_toolstripButton_addCustom.BackColor = darkBack;
            topNav_toolstripButton_addCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            topNav_toolstripButton_addCustom.ForeColor = lightFore;
            topNav_toolstripButton_addCustom.ImageTransparentColor = Color.Magenta;
            topNav_toolstripButton_addCustom.Name = "topNav_toolstripButton_addCustom";
            topNav_toolstripButton_addCustom.Overflow = ToolStripItemOverflow.Never;
            topNav_toolstripButton_addCustom.Size = new Size(32, 32);
            topNav_toolstripButton_addCustom.Text = "Add to menu";
            topNav_toolstripButton_addCustom.Visible = false;
            topNav_toolstripButton_addCustom.Click += topNav_toolstripButton_addCustom_Click;

            // topNav_toolstripButton_newTab
            topNav_toolstripButton_newTab.AutoSize = false;
            topNav_toolstripButton_newTab.BackColor = darkBack;
            topNav_toolstripButton_newTab.DisplayStyle = ToolStripItemDisplayStyle.Image;
            topNav_toolstripButton_newTab.ForeColor = lightFore;
            topNav_toolstripButton_newTab.ImageTransparentColor = Color.Magenta;
            topNav_toolstripButton_newTab.Name = "topNav_toolstripButton_newTab";
            topNav_toolstripButton_newTab.Size = new Size(32, 32);
            topNav_toolstripButton_newTab.Visible = false;
            topNav_toolstripButton_newTab.Click += topNav_toolstripButton_newTab_Click;

            // webView2
            webView2.AllowExternalDrop = true;
            webView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webView2.CreationProperties = null;
            webView2.DefaultBackgroundColor = Color.White;
            webView2.Location = new Point(0, 37);
            webView2.Name = "webView2";
            webView2.Size = new Size(784, 495);
            webView2.TabIndex = 2;
            webView2.ZoomFactor = 1D;

            // darkStatusStrip1
            darkStatusStrip1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            darkStatusStrip1.AutoSize = false;
            darkStatusStrip1.BackColor = darkBack;
            darkStatusStrip1.Dock = DockStyle.None;
            darkStatusStrip1.Font = new Font("Segoe UI", 9F);
            darkStatusStrip1.ForeColor = lightFore;
            darkStatusStrip1.Location = new Point(0, 535);
            darkStatusStrip1.Name = "darkStatusStrip1";
            darkStatusStrip1.Padding = new Padding(0, 5, 0, 3);
            darkStatusStrip1.Size = new Size(770, 26);
            darkStatusStrip1.TabIndex = 3;
            darkStatusStrip1.Text = "darkStatusStrip1";

            // FormWithBrowser
            ClientSize = new Size(784, 561);
            Controls.Add(darkStatusStrip1);
            Controls.Add(webView2);
            Controls.Add(topNav_toolstripMain);
            MinimumSize = new Size(201, 180);
            Name = "FormWithBrowser";
            StartPosition = FormStartPosition.Manual;
            Resize += FormResize;
            topNav_toolstripMain.ResumeLayout(false);
            topNav_toolstripMain.PerformLayout();
            darkContextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)webView2).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Toggles a compact bar, using the new-tab button's visibility as the state flag.
        /// </summary>
        private void topNav_toolstripButton_enlarge_Click(object sender, EventArgs e)
        {
            // When visible, every item except View, enlarge, Go and the address bar is hidden. The
            // bar is then widened to 784 − (48 + 32 + 32) − 5 = 667 at the designer width.
            if (topNav_toolstripButton_newTab.Visible)
            {
                foreach (ToolStripItem item in topNav_toolstripMain.Items)
                {
                    // Check if the item is the one to keep visible
                    if (item != topNav_toolstripDropdown_View && item!= topNav_toolstripButton_enlarge&& item != topNav_toolstripButton_addressGo  && item != topNav_toolstripText_addressBar)
                    {
                        item.Visible = false;
                    }
                }
                int parentWidth = topNav_toolstripMain.Width; // The width of the toolstrip or container
                int menuButtonWidth = topNav_toolstripDropdown_View.Width +topNav_toolstripButton_enlarge.Width+ topNav_toolstripButton_addressGo.Width; // The width of the last clickable menu item
                int padding = 5; // Extra space to avoid touching the edges
                // Resize the editable toolstrip
                topNav_toolstripText_addressBar.Width = parentWidth - menuButtonWidth- padding;
            }
            else
            {
                foreach (ToolStripItem item in topNav_toolstripMain.Items)
                {
                    // Check if the item is the one to keep visible
                    if (item != topNav_toolstripDropdown_View && item != topNav_toolstripButton_enlarge && item != topNav_toolstripButton_addressGo && item != topNav_toolstripText_addressBar)
                    {
                        // Reveals every other item, including ones the designer set hidden, such
                        // as separator3. The bar then goes back to 150 pixels.
                        item.Visible = true;
                    }
                }
                topNav_toolstripText_addressBar.Width = 150;
            }
        }

        /// <summary>
        /// Each click appends one more 32×32 image button, styled like the designer buttons, to the
        /// end of the toolstrip.
        /// </summary>
        private void topNav_toolstripButton_newTab_Click(object sender, EventArgs e)
        {
            ToolStripButton webbrowserButton = new ToolStripButton("");
            webbrowserButton.AutoSize = false;
            webbrowserButton.BackColor = Color.FromArgb(60, 63, 65);
            webbrowserButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            webbrowserButton.ForeColor = Color.FromArgb(220, 220, 220);
            webbrowserButton.ImageTransparentColor = Color.Magenta;
            webbrowserButton.Size = new Size(32, 32);
            webbrowserButton.Image = renlavik.Icons.Action.Action16.fxgp_res_plus_purple;
            topNav_toolstripMain.Items.Add(webbrowserButton);
        }
        /// <summary>
        /// Handle GO click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topNav_toolstripButton_addressGo_Click(object sender, EventArgs e)
        {
            // Replace tags
            string finalTopNavTextAddressBar =  ReturnVars(topNav_toolstripText_addressBar.Text,"");
            // write back to the visual
            topNav_toolstripText_addressBar.Text = finalTopNavTextAddressBar;
            // Trim input
            string input = finalTopNavTextAddressBar.Trim();

            // Build Uri
            string url;
            if (Uri.TryCreate(input, UriKind.Absolute, out Uri uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                // Valid absolute URL
                url = input;
            }
            else if (input.StartsWith(AppStrings.wwwdot, StringComparison.OrdinalIgnoreCase))
            {
                // Treat as hostname
                url = AppStrings.https + input;
            }
            else
            {
                // Any other text becomes a search: "eur usd" is escaped to "eur%20usd" and
                // appended directly to the configured engine string.
                string encodedQuery = Uri.EscapeDataString(input);
                url = MySettings.CurrentSettings.GeneralSettings.DefaultSearchEngine+ encodedQuery;
            }

            // Navigates in place, whatever branch built the url.
            webView2.CoreWebView2.Navigate(url);
        }

        /// <summary>
        /// Stores the window title, the address-bar text and the window size. The empty image_path
        /// means a reopened link uses the currency image path in the constructor.
        /// </summary>
        private void topNav_toolstripButton_addCustom_Click(object sender, EventArgs e)
        {
            CustomLink link = new CustomLink()
            {
                title = this.Text,
                url = topNav_toolstripText_addressBar.Text,
                image_path = "",
                size = this.Size
            };
            MySettings.CurrentSettings.GeneralSettings.CustomLinks.Add(link);
            // The link is persisted before the main form reloads its menu, so the menu shows the
            // saved list.
            MySettingsHelpers.Save();
            // Finds the main window by its Name among the open forms.
            var fm = (FormMain)Application.OpenForms["FormMain"];
            fm.LoadCustomLinksIntoMenu();
        }

        #region DockMode
        /// <summary>
        /// Report which View menu item is checked, for code outside this form.
        /// </summary>
        public bool TightDockEnabled => topNav_toolstripButton_tightDock.Checked;
        public bool MagneticDockEnabled => topNav_toolstripButton_magneticDock.Checked;
        public bool NoDockEnabled => topNav_toolstripButton_noDock.Checked;

        /// <summary>
        /// Each dock handler checks its own item and clears the other two, so at most one stays
        /// checked.
        /// </summary>
        private void topNav_toolstripButton_tightDock_Click(object sender, EventArgs e)
        {
            topNav_toolstripButton_tightDock.Checked = true;
            topNav_toolstripButton_magneticDock.Checked = false;
            topNav_toolstripButton_noDock.Checked = false;
        }
        private void topNav_toolstripButton_magneticDock_Click(object sender, EventArgs e)
        {
            topNav_toolstripButton_tightDock.Checked = false;
            topNav_toolstripButton_magneticDock.Checked = true;
            topNav_toolstripButton_noDock.Checked = false;
        }
        private void topNav_toolstripButton_noDock_Click(object sender, EventArgs e)
        {
            topNav_toolstripButton_tightDock.Checked = false;
            topNav_toolstripButton_magneticDock.Checked = false;
            topNav_toolstripButton_noDock.Checked = true;
        }
        #endregion

        /// <summary>
        /// Opens the address-bar text as it stands in the external browser.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            MyMethods.LaunchWebpage(topNav_toolstripText_addressBar.Text);
        }

        private void topNav_toolstripText_addressBar_Enter(object sender, EventArgs e)
        {
            // BeginInvoke delays SelectAll until the focusing click has been handled. Otherwise
            // the click would place the caret and undo the selection.
            BeginInvoke(new Action(() => { topNav_toolstripText_addressBar.SelectAll(); }));
        }

        private void topNav_toolstripText_addressBar_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Return runs the same path as the Go button. SuppressKeyPress stops the key from also
        /// reaching the text box.
        /// </summary>
        private void topNav_toolstripText_addressBar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                topNav_toolstripButton_addressGo_Click(sender, e);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        private void darkContextMenu1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        
        /// <summary>
        /// Swaps both pair placeholders. With a null pair the whole input is discarded and ""
        /// returned. With a non-null pair, input must not be null.
        /// </summary>
        private string ReturnVars(string input, string currencyPair)
        {
            if (currencyPair != null)
            {
                input = input.Replace("{pairName.Trim}", currencyPair.Replace("/", ""));
                input = input.Replace("{pairName}", currencyPair);
                return input;
            }
            return "";
        }
    }
}
