/*
 * Sets up the main window's broker state and keeps it in sync. At startup it loads saved broker
 * accounts and makes sure an account exists for the environment's partner account, creating it or
 * refreshing its token. It then fetches summary, instruments, price stream, trades and signals for
 * each enabled account, reporting provider errors through a shared wrapper, and starts the polling
 * timers. The rest handles window chrome: a capped status log drop-down, theme colours, window
 * placement, tooltips, and a hotkey indicator driven by modifier flags shared through
 * OrderWarnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Themes;
using PelsaTec.Languages;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Logging;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Interop.MarketHours;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Enum;
using PelsaTec.Signals;
using BriveBex.OrderWarnings;
using go.ui.Forms;

namespace PelsaTec
{
    public partial class FormMain : DarkForm
    {
       /// <summary>
       /// Makes sure the configured partner account is in MyBrokers.CurrentBrokers. A matching
       /// saved account only gets its AccountToken refreshed, and the objects built in the first
       /// half are then dropped. With no match, a new enabled Signal account is built from
       /// MyEnvConfig.Current and added.
       /// </summary>
       public void LoadInitialBrokerData()
        {
            BrokerAccount newLiveAccount = new BrokerAccount();
            Broker newLiveBroker = new Broker();

            Oracle.Models.BrokerAccount loadInitialBrokerAccount = default;
            
            string loadInitialAccount = "";

            #region MyBrokerHelper.LoadBrokerAccounts()

            // Saved accounts must be loaded before the AccountId lookup below, or an account saved
            // earlier would never match and a duplicate would be added.
            MyBrokerHelper.LoadBrokerAccounts();

            #endregion

            #region ReloadMainBrokerMenu

            // Runs before the partner account below may be added to CurrentBrokers.
            ReloadMainBrokerMenu();

            #endregion


            EnvConfig newEnvironmentConfig = MyEnvConfig.Current;
            newLiveBroker.Id = Guid.NewGuid().ToString();
            loadInitialAccount = newEnvironmentConfig.Account;
            newLiveBroker.Provider = newEnvironmentConfig.Provider;
            newLiveBroker.Lander = newEnvironmentConfig.Lander;
            newLiveBroker.Site = newEnvironmentConfig.Site;
            newLiveBroker.Name = newEnvironmentConfig.Name;
            newLiveBroker.Source = "Partner";
            // The account Id is the broker Id plus "_" and the first 10 hex digits of a second
            // GUID in "N" format (32 digits, no hyphens), e.g. "<broker guid>_3f2a9c1b0d".
            newLiveAccount.Id = newLiveBroker.Id + "_" + Guid.NewGuid().ToString("N").Substring(0, 10);
            newLiveAccount.Alias = newEnvironmentConfig.Name;
            newLiveAccount.Image = ImageHelper.ImageToByteArray(newEnvironmentConfig.Icon, ImageFormat.Png);
            newLiveBroker.Image = newLiveAccount.Image;
            
            // Matches on Credentials.AccountId, so each saved entry needs a non-null Broker and
            // Credentials. If several match, the first one wins.
            loadInitialBrokerAccount = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Broker.Credentials.AccountId == loadInitialAccount);
            if (loadInitialBrokerAccount == null)
            {
                newLiveBroker.Credentials.AccountId = loadInitialAccount;
                newLiveBroker.ProviderType = ProviderType.Signal;
               
                newLiveAccount.Favorite = false;
                newLiveAccount.Enabled = true;

                newLiveAccount.Broker = newLiveBroker;
                newLiveAccount.Summary = new Oracle.TradeLibrary.Account.AccountSummary();

                string newKey = "";
                // When registerCheck() is false, newKey stays empty and the new account is stored
                // with an empty AccountToken.
                if (MyAppMethods.registerCheck())
                {
                    newKey = MyAppMethods.KeyGenerator.GenerateKey(CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.registerEmail, "password").ToLower());
                }

                // Replaces the whole Credentials object, so the AccountId assigned a few lines up
                // is set again here, along with the Live environment and the token.
                newLiveAccount.Broker.Credentials = new Oracle.TradeLibrary.REST.Rest20Credentials.Credentials { AccountId = loadInitialAccount, Environment = Oracle.TradeLibrary.REST.Rest20Credentials.EEnvironment.Live, AccountToken = newKey };

                // Base currency comes from the region of the current UI culture, e.g. "en-GB"
                // gives "GBP". RegionInfo needs a specific culture name.
                var newAPIRegion = new System.Globalization.RegionInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
                newLiveAccount.BaseCurrency = newAPIRegion.ISOCurrencySymbol;


                MyBrokers.CurrentBrokers.Add(newLiveAccount);

                // A new account already carries a fresh token, so the refresh below runs only for
                // an account that already existed.
                return;
            }

            if (MyAppMethods.registerCheck())
            {
                var decryptKey = CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.register, "password").ToLower();
                var currentKey = MyAppMethods.KeyGenerator.GenerateKey(decryptKey);
                loadInitialBrokerAccount.Broker.Credentials.AccountToken = currentKey;
            }
        }

        /// <summary>
        /// Log entries can come from any thread, so the handler re-enters itself on the UI thread
        /// through Invoke. Invoke is synchronous, so the writing thread waits until the item is
        /// added.
        /// </summary>
        void OnLogWritten(object sender, MyLogger.LogEntry e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => OnLogWritten(sender, e)));
                return;
            }

            // Application, Detailed and Exception entries are filtered out. Only the remaining
            // user-facing entries reach the status drop-down.
            if (e.Type == MyLogger.LogActionType.Application)
            {
                return;
            }
            if (e.Level == MyLogger.LogAction.Detailed)
            {
                return; // ignore debug entries
            }

            if (e.Level == MyLogger.LogAction.Exception)
            {
                return; // ignore errors.
            }

            var newItem = new ToolStripMenuItem(e.Message)
            {
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                AutoSize = true,
                BackColor = Color.FromArgb(60, 63, 65),
                ForeColor = Color.FromArgb(220, 220, 220),
                ImageTransparentColor = Color.Magenta,
                Font = MyAppTheme.Fonts.SegoeUI975,
                Image = renlavik.Icons.App.App16.fxgp_res_timer_gray,
                ImageScaling = ToolStripItemImageScaling.None,
            };
            // The newest entry goes to the top of the list.
            this.statusstrip_statusList.DropDownItems.Insert(0, newItem);

            // Caps the list at 10 entries. The 11th insert pushes the count to 11, and
            // RemoveAt(10) drops the oldest item, which is now last.
            if (statusstrip_statusList.DropDownItems.Count > 10)
            {
                statusstrip_statusList.DropDownItems.RemoveAt(10);
            }
        }

        /// <summary>
        /// Switches the form's back and fore colours between the dark theme and a light WhiteSmoke
        /// scheme.
        /// </summary>
        void RenderTheme(bool isDarkTheme)
        {
            this.BackColor = isDarkTheme ? MyAppTheme.UI.BackgroundDark : Color.WhiteSmoke;
            this.ForeColor = isDarkTheme ? Color.WhiteSmoke : (Color)MyAppTheme.UI.BackgroundDark;
        }

        /// <summary>
        /// The CheckUpdates setting picks the interval. 0 checks on every start, 1 after more than
        /// 12 hours, 2, 3 and 4 after more than 7, 14 and 30 days since CheckUpdatesLast. Any other
        /// value never checks.
        /// </summary>
        async Task StartupCheckForUpdatesFull()
        {
            var now = DateTime.Now;
            var last = MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesLast;

            switch (MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdates)
            {
                case 0: await CheckForLatestVersion(false); break;
                // CheckUpdatesLast is stored in local time (DateTime.Now). A future timestamp
                // gives a negative span and no check.
                case 1: if ((now - last).TotalHours > 12) await CheckForLatestVersion(false); break;
                // For example, with a weekly setting and a last check 7.5 days ago, TotalDays is
                // 7.5 > 7, so a check runs. After exactly 7.0 days it does not.
                case 2: if ((now - last).TotalDays > 7) await CheckForLatestVersion(false); break;
                case 3: if ((now - last).TotalDays > 14) await CheckForLatestVersion(false); break;
                case 4: if ((now - last).TotalDays > 30) await CheckForLatestVersion(false); break;
            }
        }

        /// <summary>
        /// Starts or stops the broker polling timers. The forced path returns without consulting
        /// the market check.
        /// </summary>
        void BrokerSynchronizationStartStop(bool forceDown = false)
        {
            // A sync that ends after the window was closed starts no timer on it.
            if (IsDisposed) return;
            if (forceDown)
            {
                if (timer_accounts.Enabled == true)
                {
                    MyLogger.CreateLogNotify("Broker polling disabled", MyLogger.LogActionType.Application);
                    timer_currencies.Stop();
                }

                return;
            }
            else
            {
                // Outside local forex market hours the unforced call changes nothing, so the
                // timers keep their current state.
                if (MarketState.ForexMarketCheckLocal())
                {
                    // This branch toggles: the first call while the market is open starts both
                    // timers, and a second call stops them again. Callers must not call it twice
                    // expecting "start".
                    if (timer_accounts.Enabled == false)
                    {
                        MyLogger.CreateLogNotify("Broker polling enabled", MyLogger.LogActionType.Application);
                        timer_accounts.Start();
                        timer_currencies.Start();
                    }
                    else
                    {
                        MyLogger.CreateLogNotify("Broker polling disabled", MyLogger.LogActionType.Application);
                        timer_accounts.Stop();
                        timer_currencies.Stop();
                    }
                }

            }
        }

        /// <summary>
        /// Only timer_currencies is started or stopped here; timer_accounts is left as it is.
        /// </summary>
        void BrokerSynchronizationState(bool startedStarted = false)
        {
            if (startedStarted)
            {
                MyLogger.CreateLogNotify("Broker polling 'enabled'", MyLogger.LogActionType.Application);

                timer_currencies.Start();
                return;
            }
            MyLogger.CreateLogNotify("Broker polling not 'disabled'", MyLogger.LogActionType.Application);
            timer_currencies.Stop();
        }

        /// <summary>
        /// Double buffering together with AllPaintingInWmPaint and UserPaint makes the form paint
        /// in one pass from WM_PAINT. ResizeRedraw repaints the whole form on every resize.
        /// </summary>
        void LoadFormMaintenance()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Size is applied first because the centering maths reads Width and Height. A stored
        /// location of Point.Empty, i.e. (0,0), counts as "never saved", so a window saved exactly
        /// at the origin is centred again.
        /// </summary>
        private void SetStartupFormXYandSize()
        {
            Size = MySettings.CurrentSettings.HomeSettings.Display.Size;
            if (MySettings.CurrentSettings.HomeSettings.Display.XY == Point.Empty)
            {
                var screenBound = Screen.PrimaryScreen.WorkingArea;
                // Centres on the primary working area. For example, a 1920x1040 area at (0,0) and
                // an 1200x800 window give x = 360 and y = 120.
                int x = screenBound.Left + (screenBound.Width - Width) / 2;
                int y = screenBound.Top + (screenBound.Height - Height) / 2;
                Location = new Point(x, y);
            }
            else
            {
                int offset = 50;
                // Screen.FromPoint returns the nearest screen when no screen contains the point,
                // so a location saved on a monitor that is gone maps onto a connected one.
                var targetScreen = Screen.FromPoint(MySettings.CurrentSettings.HomeSettings.Display.XY);
                Rectangle screenBounds = targetScreen.WorkingArea;

                int x = MySettings.CurrentSettings.HomeSettings.Display.XY.X;
                int y = MySettings.CurrentSettings.HomeSettings.Display.XY.Y;

                // Only the top-left corner is pulled at least 50 px inside the working area, so a
                // large window can still extend past the right or bottom edge. With bounds
                // 0..1920, a saved x of -300 becomes 50.
                x = MyMethods.Clamp(x, screenBounds.Left + offset, screenBounds.Right - offset);
                y = MyMethods.Clamp(y, screenBounds.Top + offset, screenBounds.Bottom - offset);

                // The clamped point is written back to settings, so the corrected position is the
                // one stored next time.
                MySettings.CurrentSettings.HomeSettings.Display.XY = new Point(x, y);

                Location = MySettings.CurrentSettings.HomeSettings.Display.XY;
            }
        }

        public void SetTrayIconVisible(bool visible)
        {
            this.tray_mainTrayIcon.Visible = visible;
        }

        public void SetTaskbarVisible(bool visible)
        {
            this.ShowInTaskbar = visible;
        }

        public void SetLanguageButtonVisible(bool visible)
        {
            this.toolstrip_OrderMain_Language.Visible = !visible;
        }

        /// <summary>
        /// Fills the tool-strip tooltip map with strings from the current language and applies
        /// them. It must run after a language change for the tooltips to follow.
        /// </summary>
        private void RegisterToolTips()
        {
            _toolstripTooltips[toolstrip_OrderMain_AccountList] = MyLanguage.CurrentLanguage.WindowHome.TopMenuAccountSelector;
            _toolstripTooltips[toolstrip_OrderMain_Resize] = MyLanguage.CurrentLanguage.WindowHome.RightClickResize;
            SetToolTips(true);
        }

        /// <summary>
        /// Passing false clears the visible tooltips by setting null but keeps both maps, so
        /// calling it with true restores them. ToolStripItems are not Controls, so they use their
        /// own ToolTipText instead of the shared ToolTip component.
        /// </summary>
        private void SetToolTips(bool on)
        {
            foreach (KeyValuePair<Control, string> iter in _tooltips)
                _toolTip.SetToolTip(iter.Key, on ? iter.Value : null);
            foreach (KeyValuePair<ToolStripItem, string> iter in _toolstripTooltips)
                iter.Key.ToolTipText = on ? iter.Value : null;
        }

        /// <summary>
        /// Ctrl, Shift and Alt (Keys.Menu) are tracked as static flags on OrderWarnings, which
        /// order-warning code can also read.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                OrderWarnings.ctrlDown = true;
            }
            if (e.KeyCode == Keys.ShiftKey)
            {
                OrderWarnings.shiftDown = true;
            }
            if (e.KeyCode == Keys.Menu)
            {
                OrderWarnings.altDown = true;
            }

            
            // Build a list of all currently pressed keys
            List < string > keys = new List<string>();
            // Modifiers are always listed in the order CTRL, ALT, SHIFT whatever the press order.
            // Holding Shift then Ctrl and pressing B gives "CTRL + SHIFT + B", the exact text
            // passed to IsHotkeyMatch.
            if (OrderWarnings.ctrlDown)
                keys.Add("CTRL");
            if (OrderWarnings.altDown)
                keys.Add("ALT");
            if (OrderWarnings.shiftDown)
                keys.Add("SHIFT");

            // Add the main key if it's not a modifier key itself
            if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu)
                keys.Add(e.KeyCode.ToString());

            // Combine keys into a single string
            string combinedKeys = string.Join(" + ", keys);

            // Only a matching combination shows the indicator. A non-matching press leaves the
            // indicator as it was.
            if (OrderWarnings.IsHotkeyMatch(combinedKeys))
            {
                tp_toolstripButton_showHotkey.ForeColor = MyAppTheme.Text.Hot;
                tp_toolstripButton_showHotkey.Text = combinedKeys;
                tp_toolstripButton_showHotkey.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tp_toolstripButton_showHotkey.Image = renlavik.Icons.Prompts.Prompts16.res_fxgp_info_16;
                tp_toolstripButton_showHotkey.Visible = true;
            }
        }

        /// <summary>
        /// Any key release resets and hides the indicator, even while other modifiers are still
        /// held down.
        /// </summary>
        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                OrderWarnings.ctrlDown = false;
            }
            if (e.KeyCode == Keys.ShiftKey)
            {
                OrderWarnings.shiftDown = false;
            }
            if (e.KeyCode == Keys.Menu)
            {
                OrderWarnings.altDown = false;
            }

            tp_toolstripButton_showHotkey.ForeColor = MyAppTheme.Text.Normal;
            tp_toolstripButton_showHotkey.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
            tp_toolstripButton_showHotkey.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tp_toolstripButton_showHotkey.Image = renlavik.Icons.App.App16.fxgp_res_timer_gray;
            tp_toolstripButton_showHotkey.Visible = false;
        }

        // Returns true when the key (by enum) is physically down right now.
        private bool IsKeyCurrentlyDown(Keys key)
        {
            // 0x8000 bit = key is “down” (for both left/right variants)
            return (OrderWarnings.GetKeyState((int)key) & 0x8000) != 0;
        }

        /// <summary>
        /// The KeyDown/KeyUp flags go stale when a release happens while the form gets no key
        /// events. This re-reads the live key state to correct them.
        /// </summary>
        private void RefreshModifierState()
        {
            OrderWarnings.ctrlDown = IsKeyCurrentlyDown(Keys.ControlKey);
            OrderWarnings.shiftDown = IsKeyCurrentlyDown(Keys.ShiftKey);
            OrderWarnings.altDown = IsKeyCurrentlyDown(Keys.Menu);

            // Resets the indicator text and icon only once no modifier is held and it is not
            // already in text mode. Visible is left unchanged here.
            if (!OrderWarnings.ctrlDown &&
                !OrderWarnings.shiftDown &&
                !OrderWarnings.altDown &&
                tp_toolstripButton_showHotkey.DisplayStyle != ToolStripItemDisplayStyle.Text)
            {
                tp_toolstripButton_showHotkey.ForeColor = MyAppTheme.Text.Normal;
                tp_toolstripButton_showHotkey.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
                tp_toolstripButton_showHotkey.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tp_toolstripButton_showHotkey.Image = renlavik.Icons.App.App16.fxgp_res_timer_gray;
            }
        }

        /// <summary>
        /// Moves the progress bar from 45 to 85 around the sync, then loads whatever account is
        /// selected, which may be null; the log message falls back to "N/A".
        /// </summary>
        async Task SetupDataSync()
        {
            this.toolStripProgressBar1.Value = 45;
            await LoadInitialBrokerAccountSync();
            loadBrokerAccount(MyBrokers.SelectedAccount);
            MyLogger.CreateLogNotify($"Sync successful for broker '{MyBrokers.SelectedAccount?.Broker?.Provider ?? "N/A"}'", MyLogger.LogActionType.Application);
            this.toolStripProgressBar1.Value = 85;
        }

        #region LoadInitialBrokerAccountSync()
        /// <summary>
        /// Does nothing when no account is enabled. An exception escaping the sync is logged and
        /// forces polling down through the forced path of BrokerSynchronizationStartStop.
        /// </summary>
        public async Task LoadInitialBrokerAccountSync()
        {
            if (MyBrokers.CurrentBrokers.Where(x => x.Enabled == true).ToList().Any())
            {
                MyLogger.CreateLogNotify($"Syncing account '{MyBrokers.SelectedAccount?.Alias ?? "N/A"}'", MyLogger.LogActionType.Application);
                try
                {
                    await Initialize_EnabledAccounts();
                }
                catch (Exception e)
                {
                    MyLogger.CreateLogError($"Error during initialization: {e.Message}", MyLogger.LogActionType.Application);
                    BrokerSynchronizationStartStop(true);
                }
            }
        }

        /// <summary>
        /// Reports the failure through HandleProviderError and then rethrows, so the caller still
        /// decides whether to stop. Because some steps wrap calls that are themselves wrapped, one
        /// failure can be reported more than once on its way out.
        /// </summary>
        private async Task CallAPIWithErrorHandling(Func<Task> action, BrokerAccount brokerAccount, MyLogger.LogActionType actionType)
        {
            try
            {
                await action();
            }
            catch (Exception e)
            {
                HandleProviderError(e, brokerAccount, actionType);
                throw;
            }
        }

        private async Task Initialize_AccountSummary(BrokerAccount brokerAccount) 
        {
            try
            {
                // The provider's summary replaces the account's Summary object; other code that
                // kept the old one will not see the update.
                brokerAccount.Summary = await Operations.GetAccountSummary(brokerAccount);
                if(IfDownShutDown()) return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces only this account's entries in the shared currency list. Entries are matched by
        /// reference here, not by Id.
        /// </summary>
        private async Task Initialize_AccountInstruments(BrokerAccount brokerAccount)
        {
            if (brokerAccount == null) return;
            try
            {
                // The removal happens before the await, so this account has no currencies in the
                // list while the request runs. If the request throws, they stay removed.
                MyCurrencies.CurrencyList.RemoveAll(c => c.BrokerAccount == brokerAccount);
                MyCurrencies.CurrencyList.AddRange(await Operations.GetAccountInstruments(brokerAccount, MySettings.CurrentSettings.GeneralSettings.FavoritePairs));
                if(IfDownShutDown()) return;
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Streams prices for this account's currencies, matched by account Id.
        /// </summary>
        private async Task Initialize_AccountGetCurrencyStream(BrokerAccount brokerAccount, bool allCurrencies = false)
        {
            if (brokerAccount == null) return;

            await CallAPIWithErrorHandling(async () =>
            {
                await Operations.GetCurrencyStream(brokerAccount, MyCurrencies.CurrencyList.FindAll(x => x.BrokerAccount.Id == brokerAccount.Id).ToArray());
            }, brokerAccount, MyLogger.LogActionType.Debug);

            if (IfDownShutDown()) return;

            // If nothing is selected yet, the last saved instrument is restored for the selected
            // account, which is not necessarily the account streamed here.
            if (MyCurrencies.SelectedCurrency == null)
                MyCurrencies.SetSelected(MySettings.CurrentSettings.HomeSettings.lastInstrument, MyBrokers.SelectedAccount?.Id);
        }

        /// <summary>
        /// Runs only for Forex accounts. Without allCurrencies, it prices only the pairs whose
        /// displayName is in FavoritePairs.
        /// </summary>
        private async Task Initialize_AccountGetCurrencyPrices(BrokerAccount brokerAccount, bool allCurrencies = false)
        {
            if (brokerAccount.Broker.ProviderType != ProviderType.Forex)
            {
                return;
            }

            MyCurrencies.SuspendUpdates = true;
            await CallAPIWithErrorHandling(async () =>
            {
                var pairs = MyCurrencies.CurrencyList.FindAll(x => x.BrokerAccount.Id == brokerAccount.Id && (allCurrencies || MySettings.CurrentSettings.GeneralSettings.FavoritePairs.Contains(x.displayName)));
                // Instruments without a name are requested by display name with "/" turned into
                // "_", e.g. "EUR/USD" becomes "EUR_USD". Results are matched back using the same
                // key.
                foreach (var priced in await Operations.GetCurrencyPrices(brokerAccount, pairs.Select(x => x.instrument?.name ?? x.displayName.Replace("/", "_")).ToList()))
                {
                    var pair = pairs.Find(x => (x.instrument?.name ?? x.displayName.Replace("/", "_")) == priced.displayName);
                    // A returned price with no matching pair is skipped.
                    if (pair == null) continue;
                    pair.price = priced.price;
                    // The refresh time is recorded in UTC, unlike the local-time update
                    // timestamps.
                    pair.LastPriceRefresh = DateTime.UtcNow;
                }
            }, brokerAccount, MyLogger.LogActionType.Debug);
            MyCurrencies.SuspendUpdates = false;

            IfDownShutDown();
        }

        /// <summary>
        /// Reconciles the account's orders with the provider's list: it removes missing ones,
        /// updates matches in place so existing references stay valid, and appends new ones. Errors
        /// are reported but not rethrown.
        /// </summary>
        private async Task Initialize_RefreshSignals(BrokerAccount brokerAccount)
        {
            if (brokerAccount == null) return;
            try
            {
                // returns existing + new OrderDetails from provider
                var newOrders = await SignalManager.RefreshSignals(brokerAccount);

                // build a lookup for fast matching
                var newOrderDict = newOrders.ToDictionary(o => o.Id);

                // Remove any local orders that no longer exist on the provider
                brokerAccount.Orders.RemoveAll(existing => !newOrderDict.ContainsKey(existing.Id));

                // ToDictionary throws on duplicate provider Ids. The catch below then reports the
                // error and leaves the local orders exactly as they were.
                foreach (var existing in brokerAccount.Orders)
                {
                    if (newOrderDict.TryGetValue(existing.Id, out var updated))
                    {
                        existing.EntryPrice = updated.EntryPrice;
                        existing.TradeNotes = updated.TradeNotes;
                        existing.Instrument = updated.Instrument;
                        existing.TakeProfitDetails = updated.TakeProfitDetails;
                        existing.StopLossDetails = updated.StopLossDetails;
                        existing.TrailingStopLossDetails = updated.TrailingStopLossDetails;
                        existing.OrderType = updated.OrderType;
                        existing.OrderTypeGroup = updated.OrderTypeGroup;
                        existing.ExpiresOn = updated.ExpiresOn;
                        existing.UnrealizedPL = updated.UnrealizedPL;
                        existing.RealizedPL = updated.RealizedPL;
                        existing.ExecutedDateTime = updated.ExecutedDateTime;

                        // preserve internal status if it exists
                        if (existing.Status == OrderEnums.OrderStatus.Ready)
                        {
                            // Status is copied from the provider only while the local order is
                            // still Ready. Any other local status is kept.
                            existing.Status = updated.Status;
                        }
                    }
                }

                // Add any brand new orders
                foreach (var newOrder in newOrders)
                {
                    // Orders just updated are found here by Id, so only genuinely new provider
                    // orders are appended.
                    if (!brokerAccount.Orders.Any(o => o.Id == newOrder.Id))
                        brokerAccount.Orders.Add(newOrder);
                }
            }
            catch (Exception e)
            {
                HandleProviderError(e, brokerAccount, MyLogger.LogActionType.Debug);
            }
            IfDownShutDown();
        }

        /// <summary>
        /// Each provider call swallows its own exception, so a failed trade fetch does not block
        /// the pending-order fetch or the trade list refresh.
        /// </summary>
        private async Task Initialize_RefreshAccountTradesOrOrders(BrokerAccount brokerAccount)
        {
            await CallAPIWithErrorHandling(async () =>
            {
                try { await Operations.ExecuteGetAccountTrades(brokerAccount); }
                catch (Exception) { }

                try { await Operations.UpdateAccountPendingOrders(brokerAccount); }
                catch (Exception) { }
            }, brokerAccount, MyLogger.LogActionType.Debug);

            if (IfDownShutDown()) return;
            uiUpdateTradeList(false);
        }

        /// <summary>
        /// Runs the same steps as one account in Initialize_EnabledAccounts, but adds signal
        /// refresh for Signal accounts and skips InitializeBrokerChanges. The first failing step
        /// skips the rest, and the error is swallowed after being reported.
        /// </summary>
        private async Task Initialize_SelectedAccount(BrokerAccount brokerAccount)
        {
            try
            {
                if (brokerAccount.Broker.ProviderType == ProviderType.Forex)
                {
                    await CallAPIWithErrorHandling(async () => await Initialize_AccountSummary(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                }
                // Instruments are fetched for every provider type; the other steps depend on it.
                await CallAPIWithErrorHandling(async () => await Initialize_AccountInstruments(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                if (brokerAccount.Broker.ProviderType == ProviderType.Forex)
                {
                    await CallAPIWithErrorHandling(async () => await Initialize_AccountGetCurrencyStream(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                }

                if (brokerAccount.Broker.ProviderType == ProviderType.Forex)
                {
                    await CallAPIWithErrorHandling(async () => await Initialize_RefreshAccountTradesOrOrders(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                }

                if (brokerAccount.Broker.ProviderType == ProviderType.Signal)
                {
                    await CallAPIWithErrorHandling(async () => await Initialize_RefreshSignals(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                }
            }
            catch (Exception)
            {
                
            }
            IfDownShutDown();
        }
        #endregion

        #region Supporting Functions
        /// <summary>
        /// Each account has its own try block, so a failure ends only that account's remaining
        /// steps and the loop moves on. Signal accounts get only instruments here, plus
        /// InitializeBrokerChanges when marked Favorite.
        /// </summary>
        private async Task Initialize_EnabledAccounts()
        {
            foreach (var brokerAccount in MyBrokers.CurrentBrokers.Where(x => x.Enabled == true))
            {
                try
                {
                    if (brokerAccount.Broker.ProviderType == ProviderType.Forex)
                    {
                        await CallAPIWithErrorHandling(async () => await Initialize_AccountSummary(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                    }
                    await CallAPIWithErrorHandling(async () => await Initialize_AccountInstruments(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                    if (brokerAccount.Broker.ProviderType == ProviderType.Forex)
                    {
                        await CallAPIWithErrorHandling(async () => await Initialize_AccountGetCurrencyStream(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                    }
                    if (brokerAccount.Broker.ProviderType == ProviderType.Forex)
                    {
                        await CallAPIWithErrorHandling(async () => await Initialize_RefreshAccountTradesOrOrders(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                    }
                    if (brokerAccount.Broker.ProviderType == ProviderType.Forex || brokerAccount.Favorite == true)
                    {
                        await CallAPIWithErrorHandling(async () => await InitializeBrokerChanges(brokerAccount), brokerAccount, MyLogger.LogActionType.Debug);
                    }
                }
                catch (Exception)
                {
                    
                }
                
            }
            if(IfDownShutDown()) return;


            // After all accounts are processed, the status item goes back to its idle icon and the
            // lists are redrawn from the shared collections.
            statusstrip_statusList.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
            statusstrip_statusList.Image = renlavik.Icons.App.App16.fxgp_res_timer_gray;
            statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            uiUpdateAccountList();
            uiUpdateTradeList();
            uiUpdateCurrencyListView();
            uiUpdateCurrencyQuickSelect();

            // Uses the toggling call, so polling starts only if the timers were off and the forex
            // market is open locally.
            BrokerSynchronizationStartStop();
        }

        /// <summary>
        /// Refreshes only accounts that have a Summary and are not Halted. New Signal accounts get
        /// an empty summary at creation, so they qualify. Account types other than Forex and Signal
        /// are skipped.
        /// </summary>
        private async Task Initialize_Changes(List<BrokerAccount> brokerList)
        {
            foreach (var brokerAccount in brokerList.FindAll(x => x.Summary != null && x.Halted == false))
            {
                if (brokerAccount.Broker.ProviderType == ProviderType.Forex)
                {
                    // No try block here, so an exception from InitializeBrokerChanges ends the
                    // loop and skips the UI updates below. Signal refresh reports and swallows its
                    // own errors.
                    await InitializeBrokerChanges(brokerAccount);
                }
                
                if (brokerAccount.Broker.ProviderType == ProviderType.Signal)
                {
                    await Initialize_RefreshSignals(brokerAccount);
                }
            }

            uiUpdateTradeList();
            uiUpdateAccountList();
            updateStatus();
            IfDownShutDown();
        }
        #endregion
    }
}
