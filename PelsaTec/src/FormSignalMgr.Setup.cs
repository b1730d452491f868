/*
 * Sets up the signal manager form: broker account menus, the gameplan list, gameplans captured
 * from broadcast accounts, trade list column headers, and export of selected event rows to a CSV
 * file or the clipboard. SetupGeneral drives startup: it fills the menus, turns each enabled
 * Broadcast account's Trade orders into a new gameplan in the settings, lists gameplans newest
 * first, picks SelectedGameplan, then shows the selected account. EventPushToProvider reads the
 * string in menu_sendEvents.Tag to stage either the selected events or all events of
 * SelectedGameplan into the clicked account's Orders, then saves every broker account. Both export
 * paths share EscapeCsvField and the language set's CSV header line.
 */
using ComponentOwl.BetterListView;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Interop.Logging;
using PelsaTec.Languages;
using PelsaTec.Models;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Settings;
using PelsaTec.Themes;
using go.ui.Controls;
using go.ui.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static PelsaTec.Oracle.Enum.OrderEnums;
using Timer = System.Windows.Forms.Timer;

namespace PelsaTec
{
    public partial class FormSignalMgr : DarkForm
    {

        /// <summary>
        /// Click handler for the "To &lt;alias&gt;" items built in PopulateBrokerMenus; the clicked
        /// item's Tag carries the target BrokerAccount. Each staged event becomes a Signal-group
        /// order stamped with the local time and the account's Id. The save at the end runs even
        /// when the sender is not a menu item or its Tag is not an account.
        /// </summary>
        private void EventPushToProvider(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem;

            toolStripMenuItem = (sender as ToolStripMenuItem);

            if (toolStripMenuItem != null)
            {
                var brokerAccount = toolStripMenuItem.Tag as BrokerAccount;

                if (brokerAccount != null)
                {

                    // The Tag must hold a string or null, because of the direct cast. Null, or any
                    // string other than the two checked here, matches neither branch: nothing is
                    // staged, but the status icon and the save still run.
                    if ((string)menu_sendEvents.Tag == "menuItem_push_selectedStage")
                    {
                        // Only rows whose Tag is an OrderDetail count. Each is matched back to
                        // SelectedGameplan.Events by Id, so the copy is built from the gameplan's
                        // own event and not from the row's tag object. A row with no matching Id
                        // is skipped without notice.
                        foreach (BetterListViewItem selectedItem in listview_events.SelectedItems)
                        {
                            var gp = selectedItem.Tag;

                            if (gp is OrderDetail orderDetail)
                            {
                                var gpFromListGameplanEvent = SelectedGameplan.Events.FirstOrDefault(o => o.Id == orderDetail.Id);

                                if (gpFromListGameplanEvent != null)
                                {
                                    // The copy is given a new Id from GetNextGameplanId, the
                                    // current time, the Signal group and the target account's Id
                                    // before it is added to that account's Orders.
                                    var newGameplanEvent = gpFromListGameplanEvent.DeepClone();
                                    newGameplanEvent.CreatedOn = DateTime.Now;
                                    newGameplanEvent.OrderTypeGroup = OrderTypeGroup.Signal;
                                    newGameplanEvent.BrokerAccountId = brokerAccount.Id;
                                    newGameplanEvent.Id = GetNextGameplanId();

                                    brokerAccount.Orders.Add(newGameplanEvent);
                                }
                            }
                        }

                        // The timestamp format is the date format, a space, then the time format
                        // from settings. For example, "dd/MM/yyyy" and "HH:mm" give "dd/MM/yyyy
                        // HH:mm".
                        label_statusbar_logsListStatus.Text = $"{listview_events.SelectedItems.Count} Events Staged from {SelectedGameplan.Name} at {DateTime.Now.ToString($"{MySettings.CurrentSettings.GeneralSettings.DateFormat + " " + MySettings.CurrentSettings.GeneralSettings.TimeFormat}")}";
                    }

                    else if ((string)menu_sendEvents.Tag == "menuItem_push_allStage")
                    {
                        // Stages every event of the gameplan in its stored order, whatever rows
                        // are selected in the list, and gives each copy its own new Id.
                        foreach (var gp in SelectedGameplan.Events)
                        {
                            var newGameplanEvent = gp.DeepClone();
                            newGameplanEvent.Id = GetNextGameplanId();
                            newGameplanEvent.CreatedOn = DateTime.Now;
                            newGameplanEvent.OrderTypeGroup = OrderTypeGroup.Signal;
                            newGameplanEvent.BrokerAccountId = brokerAccount.Id;

                            brokerAccount.Orders.Add(newGameplanEvent);
                        }

                        label_statusbar_logsListStatus.Text = $"{SelectedGameplan.Events.Count} Events Staged from {SelectedGameplan.Name} at {DateTime.Now.ToString($"{MySettings.CurrentSettings.GeneralSettings.DateFormat + " " + MySettings.CurrentSettings.GeneralSettings.TimeFormat}")}";
                    }


                    // The green check is shown whenever the Tag resolved to a broker account, even
                    // when neither staging branch ran.
                    label_statusbar_logsListStatus.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
                }
            }

            // Saves the whole broker collection, not only the account that received the orders.
            MyBrokerHelper.SaveBrokerAccounts(MyBrokers.CurrentBrokers);
        }


        /// <summary>
        /// Clears and refills the three account menus from the current brokers, grouped by
        /// provider. Broker-type accounts get a "Use" item and a checked "Add" item. Every account
        /// that passes the filter gets a "To" item for pushing events.
        /// </summary>
        private void PopulateBrokerMenus()
        {
            menu_accounts.Items.Clear();
            menu_combinedAccounts.Items.Clear();
            menu_sendEvents.Items.Clear();

            // Keeps enabled accounts only. Broadcast accounts also need a non-null WriteToken. A
            // Broadcast account with a token passes the filter but fails both Broker checks below,
            // so it appears only in the send menu.
            var accountsByBroker = MyBrokers.CurrentBrokers
                .Where(x => x.Enabled && (x.Broker.ProviderType != ProviderType.Broadcast || x.Broker.Credentials.WriteToken != null))
                .ToList()
                .GroupBy(x => x.Broker.Provider)
                ;
                

            foreach (var providers in accountsByBroker)
            {
                var brokerAccounts = providers.ToList();
                // The count starts again for each provider group, and the button text below is
                // rewritten once per group. After the loop the text shows the last group's number
                // of Broker accounts, e.g. a final group with 2 Broker accounts gives "2 of 2
                // accounts selected".
                int countSelected = 0;

                // regular select
                foreach (var account in brokerAccounts)
                {
                    if (account.Broker.ProviderType == ProviderType.Broker)
                        menu_accounts.Items.Add(CreateMenuItem(account, "Use " + account.Alias, false, BrokerAccountMenuSelect));
                }

                // combined select
                foreach (var account in brokerAccounts)
                {
                    if (account.Broker.ProviderType == ProviderType.Broker)
                    {
                        // Combined items start checked and toggle on click, which matches the "n
                        // of n selected" text set below.
                        menu_combinedAccounts.Items.Add(CreateMenuItem(account, "Add " + account.Alias, true, BrokerAccountMenuSelectCombine, true));
                        ++countSelected;
                    }
                    menu_sendEvents.Items.Add(CreateMenuItem(account, "To " + account.Alias, false, EventPushToProvider));
                }

                toolButton_planner_accountCombined.Text = $"{countSelected} of {countSelected} accounts selected";
            }
        }


        /// <summary>
        /// Builds a dark-themed menu item that carries the account in Tag, so click handlers such
        /// as EventPushToProvider can get the account back from the sender. The icon is decoded
        /// from the account's stored image bytes. Magenta pixels are drawn transparent.
        /// </summary>
        private ToolStripMenuItem CreateMenuItem(BrokerAccount brokerAccount, string text, bool checkOnClick, EventHandler clickHandler, bool checkedState = false)
        {
            var menuItem = new ToolStripMenuItem
            {
                Text = text,
                ToolTipText = text,
                CheckOnClick = checkOnClick,
                Checked = checkedState,
                Image = brokerAccount.Image.ByteArrayToImage(),
                Tag = brokerAccount,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                AutoSize = true,
                BackColor = Color.FromArgb(60, 63, 65),
                ForeColor = Color.FromArgb(220, 220, 220),
                ImageTransparentColor = Color.Magenta,
                Font = MyAppTheme.Fonts.SegoeUI975,
            };
            // The handler stays attached until the item is dropped by the next Items.Clear in
            // PopulateBrokerMenus.
            menuItem.Click += clickHandler;
            return menuItem;
        }


        /// <summary>
        /// Runs once to fill the form: menus, combo defaults and colours, captured gameplans, the
        /// gameplan list and selection, then the status text, pair display, account target, trade
        /// list and combined-account state. It contains no await, so the whole body runs on the
        /// calling thread before it returns.
        /// </summary>
        private async void SetupGeneral()
        {
            toolstrip_planner_searchGameplans.Visible = false;
            textbox_searchInstruments.Width = listChecked_planner_gameplanList.Width;
            PopulateBrokerMenus();

            label_statusbar_logsListStatus.ForeColor = MyAppTheme.Text.Hot;



            // Each of these combo boxes must already hold at least one item. Setting SelectedIndex
            // to 0 on an empty combo box throws ArgumentOutOfRangeException.
            combobox_orders_orderType.SelectedIndex = 0;
            combobox_orders_strategyGain.SelectedIndex = 0;
            combobox_orders_strategyLoss.SelectedIndex = 0;
            combobox_orders_volumeSelect.SelectedIndex = 0;

            label_signal_dollarGain.ForeColor = MyAppTheme.ProfitLoss.Gain;
            label_signal_dollarLoss.ForeColor = MyAppTheme.ProfitLoss.Loss;



            combobox_orders_QuickPair2.BeginUpdate();
            combobox_orders_QuickPair2.Items.Clear();

            var dataFormat = MySettings.CurrentSettings.GeneralSettings.DateFormat;
            var timeFormat = MySettings.CurrentSettings.GeneralSettings.TimeFormat;

            listChecked_planner_gameplanList.Items.Clear();
            // Each enabled Broadcast account that has orders yields a new gameplan, appended to
            // the saved gameplans every time this method runs. Its name uses local time in the
            // settings format, and CreatedOn uses UTC.
            foreach (var account in MyBrokers.CurrentBrokers.Where(b => b.Enabled && b.Broker.ProviderType == ProviderType.Broadcast && b.Orders.Count > 0).ToList())
            {
                var timestamp = DateTime.Now.ToString($"{dataFormat + " " + timeFormat}");
                var newGameplan = new Gameplan
                {
                    Source = GameplanSource.LiveBroker,
                    Image = account.Image,
                    Name = account.Alias + " " + timestamp,
                    CreatedOn = DateTime.UtcNow,
                };
                // Sequence numbers count only Trade-group orders, starting at 1. For example,
                // orders [Trade, Signal, Trade] give sequences 1 and 2. An account with no Trade
                // orders still adds a gameplan, with no events.
                int num = 1;
                foreach (var o in account.Orders.Where(x => x.OrderTypeGroup == OrderEnums.OrderTypeGroup.Trade))
                {
                    var tradeOrder = new OrderDetail
                    {
                        Sequence = num++,
                        CreatedOn = o.CreatedOn,
                        Id = o.Id,
                        OrderTypeGroup = o.OrderTypeGroup,
                        OrderType = o.OrderType,
                        EntryPrice = o.EntryPrice,
                        Instrument = o.Instrument ?? new Oracle.TradeLibrary.Instrument.Instrument
                        {
                            displayName = "No Pair",
                            name = "No Pair",
                            displayPrecision = 0,
                            type = "Fake"
                        },
                        TradeNotes = o.TradeNotes ?? string.Empty,
                    };

                    newGameplan.Events.Add(tradeOrder);
                }

                MySettings.CurrentSettings.GameplanSettings.Gameplans.Add(newGameplan);
            }

            // Sorted by CreatedOn, newest first. List items are added in this same order, so an
            // index into Gameplans is also the list box index used for SelectedIndex below.
            var Gameplans = MySettings.CurrentSettings.GameplanSettings.Gameplans.OrderByDescending(gp => gp.CreatedOn).ToList();
            int indexSelectGameplan = -1;
            for (var index = 0; index < Gameplans.Count; index++)
            {
                var gameplan = Gameplans[index];
                var gpImage = gameplan.Image.ByteArrayToImage();

                // Gameplans with events get a gray timer underlay. Empty ones are merged with
                // null, so every entry's image goes through the same merge with the same size
                // arguments.
                if (gameplan.Events.Count > 0)
                {
                    gpImage = ImageHelper.MergeImagesWithFullUnderlay(gpImage, renlavik.Icons.App.App16.fxgp_res_timer_gray, 45, 16, 16);
                }
                else
                {
                    gpImage = ImageHelper.MergeImagesWithFullUnderlay(gpImage, null, 45, 16, 16);
                }

                var listItem = new DarkCheckedImageListBox.ListBoxItemWithImage(gameplan.Name, gpImage);
                listChecked_planner_gameplanList.Items.Add(listItem);

                // Matches the id saved as LastGameplan. If more than one gameplan has that id, the
                // last one in sorted order wins.
                if (gameplan.Id == MySettings.CurrentSettings.GameplanSettings.LastGameplan)
                {
                    indexSelectGameplan = index;
                    SelectedGameplan = gameplan;
                }
            }

            // If nothing matched, the first (newest) gameplan is selected. With an empty list,
            // SelectedGameplan is not reassigned here, and the status text below reads 0 when it
            // is null.
            if (indexSelectGameplan >= 0)
            {
                listChecked_planner_gameplanList.SelectedIndex = indexSelectGameplan;
            }
            else if (Gameplans.Count > 0)
            {
                listChecked_planner_gameplanList.SelectedIndex = 0;
                SelectedGameplan = Gameplans[0];
            }

            label_statusbar_logsListStatus.Text = $"{SelectedGameplan?.Events.Count ?? 0} events";

            UpdateCheckboxBackColors();

            // Both are called with null, so each works out the pair itself. UpdatePairFlag looks
            // it up from the quick pair combo text.
            UpdatePairFlag(null);
            UpdatePairPrice(null);

            // A null selected account leaves the account fields and the button unchanged.
            SetBrokerTarget(MyBrokers.SelectedAccount);
            uiUpdateTradeList();
            // Calls the combined-select handler directly, with null sender and args, after the
            // combined menu has been refilled.
            BrokerAccountMenuSelectCombine(null, null);
        }


        /// <summary>
        /// Fills the account fields from the account summary. Equity is balance plus unrealized
        /// P/L, e.g. 1000 + (-50) = 950. Total margin is available plus used, e.g. 800 + 200 =
        /// 1000. Each NumericUpDown throws ArgumentOutOfRangeException if the value falls outside
        /// its Minimum and Maximum.
        /// </summary>
        private void SetBrokerTarget(BrokerAccount brokerAccount)
        {
            if (brokerAccount != null)
            {
                numeric_accountBalance.Value = brokerAccount.Summary.balance;
                numeric_accountEquity.Value = brokerAccount.Summary.balance + brokerAccount.Summary.unRealizedPL;
                numeric_accountMargin.Value = brokerAccount.Summary.marginAvailable + brokerAccount.Summary.marginUsed;
                numeric_accountFreeMargin.Value = brokerAccount.Summary.marginAvailable;

                toolButton_planner_accountSelect.Text = brokerAccount.Alias;
                toolButton_planner_accountSelect.Image = brokerAccount.Image.ByteArrayToImage();
            }
        }


        /// <summary>
        /// Applies the current language strings to the toolbar buttons and sets the title as
        /// "&lt;manager label&gt; - &lt;app name&gt;". The capture button text is fixed English.
        /// </summary>
        private void SetupLanguage()
        {
            toolstripbutton_logsMain_exportEvents.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ExportEvents;
            toolstripbutton_logsMain_help.Text = MyLanguage.CurrentLanguage.WindowHome.HelpDocuments;
            toolButton_gameplanSidebar_editGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.EditGameplan;
            toolSplit_subHeader_addEvent.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.AddNewEvent;
            Text = $"{MyLanguage.CurrentLanguage.WindowGameplanManager.GameplanManager} - {PelsaTec.Interop.Strings.AppStrings.AppName}";

            main_toolstripButton_resetFields.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ResetFields;
            toolButton_gameplanSidebar_addGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.AddGameplan;
            toolButton_gameplanSidebar_captureSignal.Text = "Capture Signal to Gameplan";
        }



        private void toolstripbutton_logsMain_toClipboard_Click(object sender, EventArgs e)
        {
            CopySelectedLogEntriesToClipboard();
        }

        private void toolstripbutton_logsMain_Save_Click(object sender, EventArgs e)
        {
            SaveSelectedLogEntriesAsCSV();
        }

        /// <summary>
        /// Toggles the settings panel. The change is logged as 0 when the panel opens and 1 when it
        /// collapses. ExtraPanel is then saved as true while the panel is visible.
        /// </summary>
        private void toolstripbutton_logsMain_SettingsView_Click(object sender, EventArgs e)
        {
            if (splitter_logs_Main.Panel1Collapsed)
            {
                splitter_logs_Main.Panel1Collapsed = false;
                MyLogger.CreateLogChange("activityLogDisplaySettings", 0);
            }
            else
            {
                splitter_logs_Main.Panel1Collapsed = true;
                MyLogger.CreateLogChange("activityLogDisplaySettings", 1);
            }

            MySettings.CurrentSettings.ActivitySettings.Settings.ExtraPanel = !splitter_logs_Main.Panel1Collapsed;
            MySettingsHelpers.Save();
        }


        private void toolstripbutton_logsMain_help_Click(object sender, EventArgs e)
        {
            // The guide page is given as a relative path, which the documentation helper resolves.
            PelsaTec.Helpers.MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Main\Activity\index.html");
        }


        /// <summary>
        /// Although raised by listview_logs, this saves the columns of listview_events.
        /// </summary>
        private void listview_logs_ColumnWidthChanged(object sender, BetterListViewColumnWidthChangedEventArgs eventArgs)
        {
            SaveActivityColumnSettings();
        }

        /// <summary>
        /// Stores each column's name and width in the list's current column order. This replaces
        /// the saved list entirely and writes settings to disk on every width change event.
        /// </summary>
        private void SaveActivityColumnSettings()
        {
            var selected = new List<ColumnOrder>();

            foreach (BetterListViewColumnHeader column in listview_events.Columns)
            {
                selected.Add(new ColumnOrder
                {
                    Name = column.Name,
                    Width = column.Width,
                });
            }

            MySettings.CurrentSettings.ActivitySettings.ColumnLogs = selected;
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// Maps a column control name to its header text, mostly from the current language.
        /// "Sequence" and "Gameplan" are fixed English, and the account column is shown as
        /// "Gameplan". Any unknown name gives an empty string.
        /// </summary>
        private string ReturnColumnAlias(string column)
        {
            switch (column)
            {
                case "listview_trades_columnOrder":
                    return "Sequence";
                case "listview_trades_columnType":
                    return Languages.MyLanguage.CurrentLanguage.WindowHome.Type;
                case "listview_trades_columnPair":
                    return Languages.MyLanguage.CurrentLanguage.GeneralMarketLabels.Instrument;
                case "listview_trades_columnSize":
                    return Languages.MyLanguage.CurrentLanguage.GeneralMarketLabels.Size;
                case "listview_trades_columnTrailing":
                    return Languages.MyLanguage.CurrentLanguage.GeneralMarketLabels.Trailing;
                case "listview_trades_columnPrice":
                    return Languages.MyLanguage.CurrentLanguage.GeneralMarketLabels.Price;
                case "listview_trades_columnTP":
                    return Languages.MyLanguage.CurrentLanguage.GeneralMarketLabels.TP;
                case "listview_trades_columnSL":
                    return Languages.MyLanguage.CurrentLanguage.GeneralMarketLabels.SL;
                case "listview_trades_columnTime":
                    return Languages.MyLanguage.CurrentLanguage.WindowHome.Time;
                case "listview_trades_columnAccount":
                    return "Gameplan";
                case "listview_trades_columnId":
                    return Languages.MyLanguage.CurrentLanguage.WindowHome.Id;

                case "listview_pairs_columnPair":
                    return MyLanguage.CurrentLanguage.WindowHome.Pair;
                case "listview_pairs_columnSpread":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Spread;
                case "listview_pairs_columnBid":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Bid;
                case "listview_pairs_columnAsk":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Ask;
                case "listview_trades_columnFreeVolume":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.FreeVolume;


            }

            return "";
        }


        /// <summary>
        /// Defines the eleven trade columns in display order with their default widths in pixels.
        /// Header text comes from ReturnColumnAlias. Each call builds new header objects.
        /// </summary>
        private List<BetterListViewColumnHeader> InitialTradeColumns()
        {
            return new List<(string Name, int Width)>
            {
                ("listview_trades_columnOrder", 55),
                ("listview_trades_columnType", 95),
                ("listview_trades_columnPair", 107),
                ("listview_trades_columnSize", 65),
                ("listview_trades_columnPrice", 74),
                ("listview_trades_columnTP", 72),
                ("listview_trades_columnSL", 72),
                ("listview_trades_columnTrailing", 72),
                ("listview_trades_columnTime", 144),
                ("listview_trades_columnId", 72),
                ("listview_trades_columnAccount", 120),
            }
                .Select(c => new BetterListViewColumnHeader
                {
                    Name = c.Name,
                    Text = ReturnColumnAlias(c.Name),
                    Width = c.Width,
                })
                .ToList();
        }

        /// <summary>
        /// Writes the selected rows as CSV with three fields per row: item text, then subitems 1
        /// and 2. Only IOException is caught, so other failures from the write are not handled
        /// here.
        /// </summary>
        public void SaveSelectedLogEntriesAsCSV()
        {
            if (listview_events.SelectedItems.Count == 0)
            {
                DarkMessageBox.ShowError(this, MyLanguage.CurrentLanguage.WindowActivity.NoItemsSelectedToSave, MyLanguage.CurrentLanguage.GeneralAppLabels.Save);
                return;
            }

            using (var saveFile = new SaveFileDialog())
            {
                saveFile.Filter = $"{MyLanguage.CurrentLanguage.GeneralAppLabels.CSVFiles} (*.csv)|*.csv";
                saveFile.Title = MyLanguage.CurrentLanguage.WindowActivity.SaveLogEntriesCSV;
                saveFile.DefaultExt = "csv";
                saveFile.AddExtension = true;

                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    var csv = new StringBuilder();
                    csv.AppendLine(MyLanguage.CurrentLanguage.WindowActivity.CSVHeaders);

                    // A missing subitem becomes an empty, unquoted field. For example, a row with
                    // only the text A gives "A",, on its line.
                    foreach (BetterListViewItem item in listview_events.SelectedItems)
                    {
                        string type = EscapeCsvField(item.Text);
                        string level = item.SubItems.Count > 1 ? EscapeCsvField(item.SubItems[1].Text) : "";
                        string message = item.SubItems.Count > 2 ? EscapeCsvField(item.SubItems[2].Text) : "";
                        var line = $"{type},{level},{message}";
                        csv.AppendLine(line);
                    }

                    try
                    {
                        File.WriteAllText(saveFile.FileName, csv.ToString(), Encoding.UTF8);
                        MyLogger.CreateLogNotify("Saved to " + saveFile.FileName);

                        toolstripbutton_logsMain_exportEvents.Text = MyLanguage.CurrentLanguage.WindowHome.Saved;
                        toolstripbutton_logsMain_exportEvents.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;

                        // The form's timer ticks on the UI thread, so it can reset the button's
                        // text and icon after 5100 ms. It then stops and disposes itself, so it
                        // fires only once.
                        Timer tmr = new Timer
                        {
                            Interval = 5100
                        };
                        tmr.Tick += (s, args) => {
                            toolstripbutton_logsMain_exportEvents.Text = MyLanguage.CurrentLanguage.WindowActivity.SaveLogEntriesCSV;
                            toolstripbutton_logsMain_exportEvents.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;

                            tmr.Stop();
                            tmr.Dispose();
                        };
                        tmr.Start();
                    }
                    catch (IOException ex)
                    {
                        MyLogger.CreateLogError(ex.Message);
                        DarkMessageBox.ShowError(this, "Error saving file: " + ex.Message, "Save Error");
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected rows as CSV with four fields per row (text, then subitems 1 to 3).
        /// Any exception from the clipboard is logged and shown.
        /// </summary>
        public void CopySelectedLogEntriesToClipboard()
        {
            if (listview_events.SelectedItems.Count == 0)
            {
                DarkMessageBox.ShowError(this, MyLanguage.CurrentLanguage.WindowActivity.NoItemsSelectedToCopy, MyLanguage.CurrentLanguage.GeneralAppLabels.CopytoClipboard);
                return;
            }

            var csv = new StringBuilder();
            csv.AppendLine(MyLanguage.CurrentLanguage.WindowActivity.CSVHeaders);

            foreach (BetterListViewItem item in listview_events.SelectedItems)
            {
                string type = EscapeCsvField(item.Text);
                string level = item.SubItems.Count > 1 ? EscapeCsvField(item.SubItems[1].Text) : "";
                string message = item.SubItems.Count > 2 ? EscapeCsvField(item.SubItems[2].Text) : "";
                string message2 = item.SubItems.Count > 3 ? EscapeCsvField(item.SubItems[3].Text) : "";
                var line = $"{type},{level},{message},{message2}";
                csv.AppendLine(line);
            }

            try
            {
                Clipboard.SetText(csv.ToString());
                MyLogger.CreateLogNotify("Copied selected log entries to clipboard");

                Timer tmr = new Timer
                {
                    Interval = 5100
                };
                // This timer only stops and disposes itself. It changes no control.
                tmr.Tick += (s, args) => {
                    tmr.Stop();
                    tmr.Dispose();
                };
                tmr.Start();
            }
            catch (Exception ex)
            {
                MyLogger.CreateLogError(ex.Message);
                DarkMessageBox.ShowError(this, "Error copying to clipboard: " + ex.Message, "Clipboard Error");
            }
        }

        /// <summary>
        /// Quotes every field and doubles any inner quote, so commas and quotes stay inside the
        /// field. For example, He said "hi" becomes "He said ""hi""". Null becomes "".
        /// </summary>
        private string EscapeCsvField(string field)
        {
            if (field == null) return "\"\"";
            field = field.Replace("\"", "\"\""); // Escape double quotes
            return $"\"{field}\"";
        }


        /// <summary>
        /// When no pair is passed, takes the first currency whose display name equals the quick
        /// pair combo text and whose broker account Id matches the selected account.
        /// MyBrokers.SelectedAccount is read for each currency checked, so it must not be null
        /// while CurrencyList has entries.
        /// </summary>
        private void UpdatePairFlag(CurrencyPairInfo pair = null)
        {
            if (pair == null) pair = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == combobox_orders_QuickPair2.Text && x.BrokerAccount.Id == MyBrokers.SelectedAccount.Id);
        }
    }
}
