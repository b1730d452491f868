/*
 * Part of the main window that opens and tracks web chart windows, docks external application
 * windows beside it, and handles window sizing, tray actions, registration display and a few menu
 * handlers. OpenWebWindow either docks a running external window whose title matches the link, or
 * creates a FormWithBrowser. That form is recorded in openCharts, listed in menu_openWebWindow,
 * and kept snapped to this window's right edge by handlers on this window's ResizeEnd,
 * LocationChanged and Resize. Both compact-window toggles share _previousSize and _previousLoc, so
 * either can restore what the other saved.
 */
using PelsaTec.Extensions;

namespace PelsaTec;

public partial class FormMain : go.ui.Forms.DarkForm
{
    private const string RegistrationPassphrase = "<registration-passphrase>";
    /// <summary>
    /// Fills the pair placeholders of a link template, e.g. "{pairName.Trim} chart" with "EUR/USD"
    /// gives "EURUSD chart", and "{pairName}" gives "EUR/USD". A null pair returns an empty string,
    /// not the unchanged input.
    /// </summary>
    private string ReturnVars(string input, string currencyPair)
    {
        if (currencyPair != null)
        {
            input = input.Replace("{pairName.Trim}", currencyPair.Replace("/", ""));
            input = input.Replace("{pairName}", currencyPair);
            return input;
        }
        return string.Empty;
    }
    public void OpenWebWindow(CustomLink url)
    {
        // Two windows with the same title opened within the same second get the same key.
        var uniqueKey = $"{url.title}_{DateTime.Now:HHmmss}";
        var timefrieldly = DateTime.Now.FriendlyTime();
        // A link without a pair of its own opens on the selected pair (EUR/USD when none is, as in the menu).
        var pair = string.IsNullOrEmpty(url.currencyPair) ? MyCurrencies.SelectedCurrency?.displayName ?? "EUR/USD" : url.currencyPair;
        // A url starting with '%' names an external window to find by title: all '%' characters
        // are stripped and the first window title containing the rest is used.
        if (!string.IsNullOrEmpty(url.url) && url.url[0] == '%')
        {
            var result = WindowEmbedder.ListWindowTitles().FirstOrDefault(t => t.Contains(url.url.Replace("%", "")));
            if (result != null)
            {
                // The two out handlers kept in the fields are the ones produced by this first
                // attempt; the retry below discards its own.
                WindowEmbedder.DockExternalWindowBeside(
                    appWindow: this,
                    windowName: result,
                    DockTogetherButNoLongerAttached: out _myLocHandler,
                    DockTogetherButNoLongerSized: out _myResHandler
                );
                return;
            }
            // When no matching window is found, the user can start the application and press OK to
            // search once more; Cancel just returns.
            if (go.ui.Forms.DarkMessageBox.ShowInformation(this,
                MyLanguage.CurrentLanguage.WindowHome.OpenMetatraderWarning.Replace("{url}", url.url),
                MyLanguage.CurrentLanguage.WindowHome.AppNotDetected, go.ui.Forms.DarkDialogButton.OkCancel) == DialogResult.OK)
            {
                result = WindowEmbedder.ListWindowTitles().FirstOrDefault(t => t.Contains(url.url.Replace("%", "")));
                if (result != null)
                {
                    WindowEmbedder.DockExternalWindowBeside(
                        appWindow: this,
                        windowName: result,
                        DockTogetherButNoLongerAttached: out _,
                        DockTogetherButNoLongerSized: out _
                    );
                }
                else
                {
                    go.ui.Forms.DarkMessageBox.ShowError(this, MyLanguage.CurrentLanguage.WindowHome.UnableToLocateApplication,
                        MyLanguage.CurrentLanguage.WindowHome.AppNotDetected, go.ui.Forms.DarkDialogButton.Ok);
                }
            }
            return;
        }
        // Manual start position is what makes the Location set below take effect.
        FormWithBrowser newForm = new(url: url, currencyPair: pair)
        {
            StartPosition = FormStartPosition.Manual
        };
        newForm.Size = url.size ?? newForm.Size;
        // Opens just inside the main window's right edge, level with its top.
        newForm.Location = new Point(x: Right - 11, y: Top);
        newForm.Tag = uniqueKey;
        // Clears the link's activated flag and drops the form from openCharts, so the link can be
        // opened again.
        newForm.FormClosed += (object s, FormClosedEventArgs e) =>
        {
            url.activated = false;
            openCharts.RemoveAll(f => f.Item2 == newForm);
        };
        // The same snap rule runs on ResizeEnd, LocationChanged and Resize of this window.
        // borderSize is half the gap between outer and client width. Distance is measured from
        // (newForm.Left - 15, newForm.Top) to (Right - 55, Top). Example: Right 1000, Top 100,
        // chart at (1100, 150) gives dx 140, dy 50, distance about 149. Tight docking always
        // snaps; magnetic docking snaps only within 215 pixels.
        ResizeEnd += (object s, EventArgs e) =>
        {
            if (!newForm.IsDisposed && newForm.Visible)
            {
                var borderSize = (Bounds.Width - ClientSize.Width) / 2;
                var oldPG = new Point(x: Right - 55, y: Top);
                var distance = Math.Sqrt(
                    Math.Pow((newForm.Left - 15) - oldPG.X, 2) +
                    Math.Pow(newForm.Top - oldPG.Y, 2)
                );
                if (newForm.TightDockEnabled)
                {
                    newForm.Location = new Point(Right - borderSize, Top);
                }
                else if (newForm.MagneticDockEnabled)
                {
                    if (distance <= 215)
                    {
                        newForm.Location = new Point(Right - borderSize, Top);
                    }
                }
            }
        };
        LocationChanged += (object s, EventArgs e) =>
        {
            if (!newForm.IsDisposed && newForm.Visible)
            {
                var borderSize = (Bounds.Width - ClientSize.Width) / 2;
                var oldPG = new Point(x: Right - 55, y: Top);
                var distance = Math.Sqrt(
                    Math.Pow((newForm.Left - 15) - oldPG.X, 2) +
                    Math.Pow(newForm.Top - oldPG.Y, 2)
                );
                if (newForm.TightDockEnabled)
                {
                    newForm.Location = new Point(Right - borderSize, Top);
                }
                else if (newForm.MagneticDockEnabled)
                {
                    if (distance <= 215)
                    {
                        newForm.Location = new Point(Right - borderSize, Top);
                    }
                }
            }
        };
        Resize += (object s, EventArgs e) =>
        {
            if (!newForm.IsDisposed && newForm.Visible)
            {
                var borderSize = (Bounds.Width - ClientSize.Width) / 2;
                var oldPG = new Point(x: Right - 55, y: Top);
                var distance = Math.Sqrt(
                    Math.Pow((newForm.Left - 15) - oldPG.X, 2) +
                    Math.Pow(newForm.Top - oldPG.Y, 2)
                );
                if (newForm.TightDockEnabled)
                {
                    newForm.Location = new Point(Right - borderSize, Top);
                }
                else if (newForm.MagneticDockEnabled)
                {
                    if (distance <= 215)
                    {
                        newForm.Location = new(Right - borderSize, Top);
                    }
                }
            }
        };
        // Registered before Show so that a close during showing still finds the entry to remove.
        openCharts.Add((url.title, newForm));
        newForm.Show();
        var title = ReturnVars(url.title, pair);
        var menuItem = new ToolStripMenuItem(title);
        menuItem.Font = MyAppTheme.Fonts.SegoeUI975;
        // Doubled backslashes become single ones, then every backslash becomes the platform
        // separator, so Windows-style paths also resolve elsewhere.
        string path = url.image_path?.Replace("\\\\", "\\").Replace("\\", Path.DirectorySeparatorChar.ToString());
        // With no icon path, the pair's 16-pixel currency image is used. A path that is missing or
        // fails to load leaves the item without an image.
        if (string.IsNullOrEmpty(path))
        {
            menuItem.Image = CurrencyImageHelper.GetCurrencyImage(pair, 16);
        }
        else if (File.Exists(path))
        {
            try
            {
                menuItem.Image = Image.FromFile(path);
            }
            catch { }
        }
        else
        {
            // A relative icon path that is not found as given is tried under Assets/Icons in the
            // application folder.
            var alt = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Icons", url.image_path).Replace("\\\\", "\\").Replace("\\", Path.DirectorySeparatorChar.ToString());
            if (File.Exists(alt))
            {
                try
                {
                    menuItem.Image = Image.FromFile(alt);
                }
                catch { }
            }
        }
        // The Tag links the menu entry to its form; the click handler and the close cleanup both
        // find it through this Tag.
        menuItem.Tag = newForm;
        menuItem.Click += (s, e) =>
        {
            var form = menuItem.Tag as FormWithBrowser;
            if (form != null && !form.IsDisposed)
            {
                form.WindowState = FormWindowState.Normal;
                form.BringToFront();
            }
        };
        menu_openWebWindow.Items.Add(menuItem);
        // The loop breaks right after Remove because the collection being enumerated has just
        // changed, and a chart has only one entry.
        newForm.FormClosed += (object s, FormClosedEventArgs e) =>
        {
            openCharts.RemoveAll(f => f.Item2 == newForm);
            foreach (var item in menu_openWebWindow.Items)
            {
                if (item is ToolStripMenuItem ti && ti.Tag == newForm)
                {
                    menu_openWebWindow.Items.Remove(ti);
                    break;
                }
            }
        };
    }
    /// <summary>
    /// The tray menu text always names the action the next toggle will perform.
    /// </summary>
    private void ToggleWindow()
    {
        if (WindowState == FormWindowState.Minimized)
        {
            menuItem_systemTray_HideShow.Text = MyLanguage.CurrentLanguage.WindowHome.HideWindow;
            WindowState = FormWindowState.Normal;
            Show();
            BringToFront();
            Activate();
        }
        else
        {
            menuItem_systemTray_HideShow.Text = MyLanguage.CurrentLanguage.WindowHome.ShowWindow;
            WindowState = FormWindowState.Minimized;
        }
    }
    /// <summary>
    /// A window wider than its minimum is saved and shrunk to 300×265. Otherwise the saved bounds
    /// are restored, or 512×512 if nothing was saved. Because the form keeps Width at least
    /// MinimumSize.Width, the next call restores only when the shrunk width is not above that
    /// minimum.
    /// </summary>
    private void ShrinkMainTradeWindowCompact()
    {
        if (Width > this.MinimumSize.Width)
        {
            _previousSize = this.Size;
            _previousLoc = Location;
            Width = 300;
            Height = 265;
        }
        else
        {
            if (_previousSize.HasValue)
            {
                Size = (Size)_previousSize;
                Location = (Point)_previousLoc;
            }
            else
            {
                Size = new Size(512, 512);
            }
        }
    }
    /// <summary>
    /// Any width of 316 or more saves the bounds and turns the window into a 300-wide column over
    /// the primary screen's full working-area height. Narrower windows restore the saved bounds, if
    /// any.
    /// </summary>
    private void ShrinkMainTradeWindowTower()
    {
        if (Width < 316)
        {
            if (_previousSize.HasValue)
            {
                Size = (Size)_previousSize;
                Location = (Point)_previousLoc;
            }
        }
        else
        {
            _previousSize = this.Size;
            _previousLoc = Location;
            Width = 300;
            var test = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(test.Left - 6, test.Top);
            Height = test.Height + 5;
        }
    }

    public bool keyValidate()
    {
        if (MySettings.CurrentSettings.GeneralSettings.register != null)
        {
            var genky = PelsaTec.Helpers.MyAppMethods.KeyGenerator.GenerateKey(MySettings.CurrentSettings.GeneralSettings.registerEmail);
            if (MySettings.CurrentSettings.GeneralSettings.register == genky)
            {
                return true;
            }
            else
            {
                return true;
            }
        }
        return true;
    }
    /// <summary>
    /// The stored email is decrypted with the class passphrase and lower-cased, then passed to
    /// GenerateKey. The result is compared with the decrypted stored key. A match shows the email
    /// on a disabled, checked button and the plain app name. A mismatch shows the register prompt
    /// and an Unregistered title. Any exception, or no stored key, returns false and leaves the UI
    /// unchanged.
    /// </summary>
    private bool CreateLogNotify()
    {
        if (MySettings.CurrentSettings.GeneralSettings.register != null)
        {
            try
            {
                var key = PelsaTec.Interop.Helpers.CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.registerEmail, RegistrationPassphrase).ToLower();
                var genky = PelsaTec.Helpers.MyAppMethods.KeyGenerator.GenerateKey(key);
                if (PelsaTec.Interop.Helpers.CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.register, RegistrationPassphrase) == genky)
                {
                    toolstrip_OrderMain_registerCopy.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
                    toolstrip_OrderMain_registerCopy.Text = PelsaTec.Interop.Helpers.CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.registerEmail, RegistrationPassphrase);
                    toolstrip_OrderMain_registerCopy.Enabled = false;
                    this.Text = AppStrings.AppName;
                    return true;
                }
                toolstrip_OrderMain_registerCopy.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.RegisterYourCopy;
                toolstrip_OrderMain_registerCopy.Enabled = true;
                this.Text = AppStrings.AppName + " - " + MyLanguage.CurrentLanguage.GeneralAppLabels.Unregistered;
            }
            catch { }
        }
        return false;
    }
    private void combobox_orders_QuickPair_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The pair must match both the combo text and the selected broker account. If none
        // matches, SetMainCurrencyPair receives null.
        var selected = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == combobox_orders_QuickPair.SelectedItem.ToString() && x.BrokerAccount.Id == MyBrokers.SelectedAccount.Id);
        SetMainCurrencyPair(selected);
    }
    private void terminal_toolstripButton_volumeCalculate_Click(object sender, EventArgs e)
    {
        WindowLauncher.LaunchSignalManagerWindow();
    }
    private void timer_refreshenforcer_Tick(object sender, EventArgs e)
    {
        // The interval is reset to 2500 ms on every tick, whatever it started at. Account and pair
        // lists are refilled only while empty; the trade list refreshes every tick.
        timer_refreshenforcer.Interval = 2500;
        if (listview_accounts.Items.Count == 0)
        {
            this.uiUpdateAccountList(false);
        }
        if (listview_pairs.Items.Count == 0)
        {
            this.uiUpdateCurrencyListView(false);
        }
        this.uiUpdateTradeList(false);
    }
    private void menu_volume_copyClipboard_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(numeric_orders_Volume.Value.ToString());
        terminal_toolstripButton_moreMenu.Text = MyLanguage.CurrentLanguage.WindowHome.Copied;
        terminal_toolstripButton_moreMenu.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
        // A one-shot timer restores the button text and icon after 5100 ms, then stops and
        // disposes itself.
        var timer = new System.Windows.Forms.Timer();
        timer.Interval = 5100;
        timer.Tick += (s, args) =>
        {
            terminal_toolstripButton_moreMenu.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ShowMore;
            terminal_toolstripButton_moreMenu.Image = renlavik.Icons.Action.Action16.fxgp_res_more_16;
            timer.Stop();
            timer.Dispose();
        };
        timer.Start();
    }
    private void menu_accounts_editBroker_Click(object sender, EventArgs e)
    {
        // Takes the first selected account row; the handler needs at least one selected item.
        var acc = (BrokerAccount)listview_accounts.SelectedItems[0].Tag;
        this.ShowSettingsDialog(acc, false, false, false, false, true, false, false);
    }
    /// <summary>
    /// Each call restores the tray icon and text 6500 ms after its own start. An earlier call can
    /// therefore reset the tray while a later copy's notice is still due.
    /// </summary>
    private async void TrayNotifyCopyIcon()
    {
        tray_mainTrayIcon.Icon = ImageHelper.ConvertPngResourceToIcon(renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green);
        tray_mainTrayIcon.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.CopiedClipboard;
        await Task.Delay(6500);
        tray_mainTrayIcon.Icon = ImageHelper.ConvertPngResourceToIcon(renlavik.Icons.App.App16.fxgp_gameplan_16);
        tray_mainTrayIcon.Text = $"{AppStrings.FX} {AppStrings.Gameplans}";
    }
    private void menuItem_systemTray_passwordSimple8_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(PasswordHelper.Generate(8, PasswordHelper.PasswordComplexity.Small));
        TrayNotifyCopyIcon();
    }
    private void menuItem_systemTray_passwordComplex8_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(PasswordHelper.Generate(8, PasswordHelper.PasswordComplexity.Medium));
        TrayNotifyCopyIcon();
    }
    private void menuItem_systemTray_passwordComplex12_Click(object sender, EventArgs e)
    {
        // Generates 10 characters at Large complexity.
        Clipboard.SetText(PasswordHelper.Generate(10, PasswordHelper.PasswordComplexity.Large));
        TrayNotifyCopyIcon();
    }
    private void menuItem_systemTray_passwordSuper12_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(PasswordHelper.Generate(12, PasswordHelper.PasswordComplexity.Ultra));
        TrayNotifyCopyIcon();
    }
    private void menuItem_systemTray_passwordUltra15_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(PasswordHelper.Generate(15, PasswordHelper.PasswordComplexity.Ultra));
        TrayNotifyCopyIcon();
    }
    private void menuItem_systemTray_passwordCrazy20_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(PasswordHelper.Generate(20, PasswordHelper.PasswordComplexity.Ultra));
        TrayNotifyCopyIcon();
    }
}
