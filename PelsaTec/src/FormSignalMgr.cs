/*
 * Provides the window where trading gameplans and their order events are planned, sized against
 * broker account figures, and copied to broker accounts. On load it sets icons, language,
 * preferences and general state while isLoading is raised, then replays the gameplan list
 * selection once. Window size, position and gameplan panel visibility live in
 * MySettings.CurrentSettings.GameplanSettings; size is saved after each resize and position on
 * close. Broker account menu items carry a BrokerAccount in their Tag: picking one fills the
 * single-account figures, and checking several sums them. Copied events get fresh ids from a
 * counter that is persisted on every call.
 */
using ComponentOwl.BetterListView;
using Dark.Net;
using renlavik.Icons.Action;
using renlavik.Icons.App;
using renlavik.Icons.Flags;
using renlavik.Icons.Prompts;
using renlavik.Icons.Toolbar;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Forms;
using PelsaTec.Interop.Logging;
using PelsaTec.Languages;
using PelsaTec.Models;
using PelsaTec.Oracle;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Instrument;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Themes;
using go.ui.Controls;
using go.ui.Forms;
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class FormSignalMgr : DarkForm
    {
        /// <summary>
        /// Public and static, so every instance of this form and any other code share one list.
        /// </summary>
        public static List<MyLogger.LogEntry> logEntries;
        private bool isAdding;
        private bool isEditing;
        /// <summary>
        /// Gameplan whose Events list EventExport searches by id when copying orders; it is read
        /// there without a null check.
        /// </summary>
        private Gameplan SelectedGameplan;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitter_logs_Main;
        private Panel panel_planner_allAccounts;
        private DarkToolStrip toolstrip_planner_header;
        private DarkStatusStrip statusbar_logsMain;
        private ToolStripStatusLabel label_statusbar_logsListStatus;
        private Panel panel1;
        private ToolStripButton toolstripbutton_logsMain_help;
        private ToolStripSeparator toolStripSeparator3;
        private DarkLabel label_planner_instrument;
        private DarkLabel label_planner_orderType;
        private DarkTextBox textbox_header_notes;
        private DarkCombobox combobox_orders_orderType;
        private DarkCombobox combobox_orders_QuickPair2;
        private DarkCombobox combobox_orders_strategyLoss;
        private DarkNumericUpDown numeric_signals_riskPercentage;
        private DarkNumericUpDown numeric_signals_gainPercentage;
        private DarkCombobox combobox_orders_strategyGain;
        private DarkNumericUpDown numeric_planner_entrySize;
        private DarkLabel label_signal_dollarGain;
        private DarkLabel label_signal_dollarLoss;
        private DarkLabel label_manager_totalMargin;
        private DarkLabel label_manager_balance;
        private DarkLabel label_manager_freeMargin;
        private DarkLabel label_manager_equity;
        private DarkToolStrip toolstrip_planner_targetFinancials;
        private ToolStripDropDownButton toolButton_planner_accountSelect;
        private DimPanel panel_divider;
        private DarkToolStrip toolstrip_planner_subHeader;
        private DarkCombobox combobox_orders_volumeSelect;
        private DarkNumericUpDown numeric_planner_VolumeSize;
        private DarkContextMenu menu_volume;
        private ToolStripMenuItem menu_volume_DisplayUnits;
        private ToolStripSeparator menu_volume_Separator01;
        private ToolStripMenuItem menu_volume_DisplayLots;
        private ToolStripMenuItem menu_volume_DisplayMicro;
        private ToolStripMenuItem menu_volume_DisplayMini;
        private ToolStripMenuItem menu_volume_DisplayNano;
        private DarkNumericUpDown numeric_accountFreeMargin;
        private DarkNumericUpDown numeric_accountMargin;
        private DarkNumericUpDown numeric_accountEquity;
        private DarkNumericUpDown numeric_accountBalance;
        private DarkContextMenu menu_accounts;
        private DarkContextMenu menu_combinedAccounts;
        private DarkNumericUpDown numeric_accountFreeMarginCombined;
        private DarkNumericUpDown numeric_accountMarginCombined;
        private DarkNumericUpDown numeric_accountEquityCombined;
        private DarkNumericUpDown numeric_accountBalanceCombined;
        private DarkLabel label_manager_freeMarginCombined;
        private DarkLabel label_manager_equityCombined;
        private DarkLabel label_manager_totalMarginCombined;
        private DarkLabel label_manager_balanceCombined;
        private DarkToolStrip toolstrip_planner_allFinancials;
        private ToolStripDropDownButton toolButton_planner_accountCombined;
        private ToolStripDropDownButton toolstripbutton_logsMain_exportEvents;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton main_toolstripButton_resetFields;
        private DarkToolStrip toolstrip_planner_volumeSizer;
        private ToolStripDropDownButton toolDrop_planner_volumeSizer;
        private ToolStripMenuItem menu_volume_copyClipboard;
        private Panel panel_planner_financialAllAccounts;
        private Panel panel_planner_financialAccount;
        private System.Windows.Forms.Timer timer_loadInstruments;
        private ToolStripSplitButton toolSplit_subHeader_addEvent;
        private DarkContextMenu menu_save;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripDropDownButton toolstrip_subHeader_ViewDropdown;
        private ToolStripLabel toolStripLabel1;
        private DarkContextMenu menu_expiring;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem11;
        private Panel panel_relativeTime;
        private DarkNumericUpDown numeric_planner_expiration;
        private DarkLabel label_planner_volumeSize;
        private DarkLabel label_planner_risk;
        private DarkLabel label_planner_reward;
        private DarkToolStrip toolstrip_planner_expiration;
        private ToolStripDropDownButton toolDrop_planner_expiration;
        private ToolStripSeparator toolSeparator_planner_01;
        private SplitContainer split_planner_gameplanDetails;
        private DarkPanel darkPanel1;
        private DarkToolStrip toolstrip_planner_gameplanSidebar;
        private ToolStripButton toolButton_gameplanSidebar_editGameplan;
        private DarkCheckedImageListBox listChecked_planner_gameplanList;
        internal ComponentOwl.BetterListView.BetterListView listview_events;
        private DarkToolStrip toolstrip_planner_gameplanner;
        private ToolStripButton toolButton_planner_showGameplans;
        private ToolStripButton toolButton_gameplanSidebar_addGameplan;
        private DarkPanel darkPanel2;
        private DarkTextBox textbox_searchInstruments;
        private ToolStripButton toolButton_planner_saveGameplan;
        private ToolStripButton toolButton_gameplanSidebar_removeGameplan;
        private ToolStripSeparator toolStripSeparator6;
        private DarkToolStrip toolstrip_planner_searchGameplans;
        private ToolStripDropDownButton toolButton_searchGameplans_searchGameplans;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolButton_subHeader_moveEventUp;
        private ToolStripButton toolButton_subHeader_moveEventDown;
        private ToolStripButton toolButton_subHeader_removeEvent;
        private ToolStripSeparator toolStripSeparator7;
        private DarkContextMenu menu_sendEvents;
        private ToolStripDropDownButton toolButton_subHeader_more;
        private DarkContextMenu menu_more;
        private ToolStripMenuItem menu_more_clearAllEvents;
        private DarkLabel label_planner_notes;
        private DarkContextMenu menu_push;
        private ToolStripMenuItem menuItem_push_selectedStage;
        private ToolStripMenuItem menuItem_push_allStage;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem menuItem_push_selectedExport;
        private ToolStripMenuItem menuItem_push_allExport;
        private DarkContextMenu menu_export;
        private ToolStripMenuItem menuItem_export_toClipboard;
        private ToolStripMenuItem menuItem_export_toCSV;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolButton_header_showFinancials;
        private ToolStripDropDownButton toolButton_gameplanSidebar_viewFilter;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolButton_gameplanSidebar_captureSignal;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem menuItem_push_selectedExecute;
        private ToolStripMenuItem menuItem_push_allExecute;
        private ToolStripSeparator toolStripSeparator13;
        private DarkNumericUpDown numeric_planner_trailing;
        private Panel panel_orders_TP;
        private DarkCheckBox checkbox_orders_TPPricePips;
        private DarkCheckBox checkbox_orders_TPPrice;
        private DarkNumericUpDown numeric_orders_TPPrice;
        private DarkNumericUpDown numeric_orders_TPPricePips;
        private Panel panel6;
        private DarkCheckBox checkbox_orders_PairPricePips;
        private DarkCheckBox checkbox_orders_PairPrice;
        private DarkNumericUpDown numeric_orders_PairPrice;
        private DarkNumericUpDown numeric_orders_PairPricePips;
        private Panel panel_orders_SL;
        private DarkCheckBox checkbox_orders_SLPricePips;
        private DarkCheckBox checkbox_orders_SLPrice;
        private DarkNumericUpDown numeric_orders_SLPrice;
        private DarkNumericUpDown numeric_orders_SLPricePips;
        private DarkLink link_signal_EntryPrice;
        private DarkCheckBox checkbox_planner_trailingStop;
        private DarkCheckBox checkbox_planner_expiration;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripMenuItem4;

        /// <summary>
        /// Constructs a new instance of <see cref="FormSignalMgr"/> class.
        /// </summary>
        public FormSignalMgr()
        {
            // Builds the designer controls before anything else touches them, since RenderTheme
            // and the load handlers all set properties on them.
            InitializeComponent();

            // Colours follow the theme the process currently reports as effective, read once here
            // rather than tracked afterwards.
            RenderTheme(DarkNet.Instance.EffectiveCurrentProcessThemeIsDark);
        }

        private void FormLoad(object sender, EventArgs e)
        {
            // Raised only for the four setup calls below and cleared right after them, so the
            // gameplan selection is applied once, explicitly, after setup finishes.
            isLoading = true;

            // Order matters: images, then language, then preferences, then general state, with
            // preferences moving toolbar buttons that SetupImages has already given icons.
            SetupImages();
            SetupLanguage();
            SetupPreferences();
            SetupGeneral();

            isLoading = false;
            // The plan selected while loading takes effect now (buttons by its source, its name, its events).
            if (listChecked_planner_gameplanList.SelectedItem != null)
                listChecked_planner_gameplanList_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fires when a user resize or move finishes; only Size is stored here, while Location is
        /// stored only when the form closes.
        /// </summary>
        private void FormResizeEnd(object sender, EventArgs e)
        {
            //save current form size
            MySettings.CurrentSettings.GameplanSettings.Display.Size = Size;
            // Writes the settings at once, so the last size survives even if the application ends
            // without the form closing normally.
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// Persists what the user keeps: plans marked PreExisting are dropped from the saved list,
        /// then the position is recorded and settings are written.
        /// </summary>
        private void FormOnClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps every gameplan whose Source is anything other than GameplanSource.PreExisting;
            // for example, with three plans of which one is PreExisting, two are saved.
            MySettings.CurrentSettings.GameplanSettings.Gameplans = MySettings.CurrentSettings.GameplanSettings.Gameplans.Where(g => g.Source != GameplanSource.PreExisting).ToList();
            // Location is saved only here, and SetupPreferences treats a stored (0,0) as never
            // having been saved.
            MySettings.CurrentSettings.GameplanSettings.Display.XY = Location;
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// Foreground and background swap roles between the two modes: the dark background colour
        /// becomes the text colour in light mode.
        /// </summary>
        private void RenderTheme(bool isDarkTheme)
        {
            BackColor = isDarkTheme ? MyAppTheme.UI.BackgroundDark : Color.WhiteSmoke;
            ForeColor = isDarkTheme ? Color.WhiteSmoke : MyAppTheme.UI.BackgroundDark;
        }
        private void SetupImages()
        {
            this.Icon = ImageHelper.ConvertPngResourceToIcon(App16.fxgp_res_signal_16);

            main_toolstripButton_resetFields.Image = Action16.fxgp_res_reset_16;
            toolstripbutton_logsMain_help.Image = Prompts16.fxgp_res_help_16;

            toolButton_header_showFinancials.Image = Toolbar16.fxgp_res_equals_16;

            toolDrop_planner_expiration.Image = Action16.fxgp_res_more_16;

            toolDrop_planner_volumeSizer.Image = Action16.fxgp_res_more_16;

            toolButton_planner_accountCombined.Image = Toolbar16.fxgp_res_equals_16;
            toolButton_planner_accountSelect.Image = Toolbar16.fxgp_res_target_16;
            


            toolButton_planner_showGameplans.Image = App16.fxgp_res_gameplan_blue_16;
            toolButton_gameplanSidebar_addGameplan.Image = Action16.fxgp_res_plus_purple;
            toolButton_gameplanSidebar_removeGameplan.Image = Action16.fxgp_res_remove_16;
            toolButton_searchGameplans_searchGameplans.Image = Action16.fxgp_res_clear_red;
            toolButton_planner_saveGameplan.Image = Action16.fxgp_res_save_blue;
            toolButton_gameplanSidebar_captureSignal.Image = App16.fxgp_res_gameplan_blue_16;
            toolButton_gameplanSidebar_editGameplan.Image = Action16.fxgp_edit_16;
            toolButton_gameplanSidebar_viewFilter.Image = Toolbar16.fxgp_res_view_red;

            toolSplit_subHeader_addEvent.Image = Action16.fxgp_res_plus_purple;
            toolButton_subHeader_removeEvent.Image = Action16.fxgp_res_remove_16;
            toolButton_subHeader_moveEventUp.Image = Toolbar16.fxgp_res_expand_up_16;
            toolButton_subHeader_moveEventDown.Image = Toolbar16.fxgp_res_expand_16;
            toolButton_subHeader_more.Image = Action16.fxgp_res_more_16;
            toolstripbutton_logsMain_exportEvents.Image = Action16.fxgp_res_push_16;
            toolstrip_subHeader_ViewDropdown.Image = Toolbar16.fxgp_res_view_red;
            menuItem_push_selectedStage.Image = Action16.fxgp_res_shock_16;
            menuItem_push_allStage.Image = Action16.fxgp_res_shock_16;
            menuItem_push_selectedExecute.Image = Action16.fxgp_res_execute_16;
            menuItem_push_allExecute.Image = Action16.fxgp_res_execute_16;
        }

        private void SetupPreferences()
        {
            // The top-most choice comes from the home window's settings, not the gameplan
            // settings, so both windows follow one option.
            FormHelpers.SetFormOnTop(this, MySettings.CurrentSettings.HomeSettings.Display.TopMost);

            //load window size
            Size = MySettings.CurrentSettings.GameplanSettings.Display.Size;
            // A stored point of exactly (0,0) counts as unset and centres the form; a window
            // really closed at the top-left corner is therefore centred again next time.
            var _location = MySettings.CurrentSettings.GameplanSettings.Display.XY;
            if (_location.X == 0 && _location.Y == 0)
                FormHelpers.CenterFormOnDesktop(this);
            else
                Location = _location;

            var gameplanButton = toolButton_planner_showGameplans;
            // A null ShowGameplanPanel is treated as true, so the side panel is shown until the
            // user turns it off.
            if (MySettings.CurrentSettings.GameplanSettings.ShowGameplanPanel ?? true)
            {
                split_planner_gameplanDetails.Panel1Collapsed = false;
                // Visible panel: the toggle button goes first on the gameplanner strip, is
                // checked, and both separators that would flank it elsewhere are hidden.
                toolstrip_planner_gameplanner.Items.Insert(0, gameplanButton);
                toolButton_planner_showGameplans.Checked = true;
                toolStripSeparator5.Visible = false;
                toolStripSeparator2.Visible = false;
            }
            else
            {
                split_planner_gameplanDetails.Panel1Collapsed = true;
                // Collapsed panel: the same button is placed first on the sub-header strip
                // instead, with its grip shown and separator 5 visible, so the toggle stays
                // reachable while the panel is hidden.
                toolstrip_planner_subHeader.Items.Insert(0, gameplanButton);
                toolstrip_planner_subHeader.GripStyle = ToolStripGripStyle.Visible;
                toolStripSeparator5.Visible = true;
            }
        }

        /// <summary>
        /// Handler for each account menu item; it fills the single-account figures straight from
        /// the broker summary without clamping them to the controls' ranges.
        /// </summary>
        private void BrokerAccountMenuSelect(object sender, EventArgs e)
        {
            // The direct cast assumes the sender is a ToolStripMenuItem; an item with no Tag is
            // ignored entirely.
            var broker = (BrokerAccount)((ToolStripMenuItem)sender).Tag;
            if (broker != null)
            {
                // Without a summary, the figures and button text stay unchanged but the button
                // image still switches to the broker below.
                if (broker.Summary != null)
                {
                    numeric_accountBalance.Value = broker.Summary.balance;
                    // Equity is balance plus unrealised P/L, for example 10,000 + (-250) = 9,750.
                    numeric_accountEquity.Value = broker.Summary.balance + broker.Summary.unRealizedPL;
                    // Total margin is available plus used, for example 4,000 + 1,000 = 5,000; free
                    // margin is the available part alone.
                    numeric_accountMargin.Value = broker.Summary.marginAvailable + broker.Summary.marginUsed;
                    numeric_accountFreeMargin.Value = broker.Summary.marginAvailable;
                    toolButton_planner_accountSelect.Text = broker.Alias;
                }

                // The broker's stored bytes become the button image whether or not a summary
                // exists.
                toolButton_planner_accountSelect.Image = ImageHelper.ByteArrayToImage(broker.Image);
            }
        }

        /// <summary>
        /// Combines the financial data of the selected broker accounts to get an aggregate view.
        /// </summary>
        private void BrokerAccountMenuSelectCombine(object sender, EventArgs e)
        {
            // Running totals over the checked accounts, starting at zero so that checking none
            // shows zeros.
            decimal _balance = default(decimal);         //The client's balance
            decimal _equity = default(decimal);
            decimal _margin = default(decimal);
            decimal _marginAvailable = default(decimal);      // The margin available.

            int _selectedCount = 0;
            int _totalCount = 0;

            // Only ToolStripMenuItem entries are visited, so separators and other item types
            // affect neither count.
            foreach (var item in menu_combinedAccounts.Items.OfType<ToolStripMenuItem>())
            {
                // An item adds to the sums only when it is checked, its Tag is a BrokerAccount and
                // that account has a summary.
                if (item.Checked)
                {
                    var broker = item.Tag as BrokerAccount;
                    if (broker != null)
                    {
                        if (broker.Summary != null)
                        {
                            // Checked accounts that have no summary are not counted as selected,
                            // so the caption can show fewer selected than are ticked.
                            _selectedCount++;
                            _balance += broker.Summary.balance;
                            _equity += broker.Summary.balance + broker.Summary.unRealizedPL;
                            _margin += broker.Summary.marginAvailable + broker.Summary.marginUsed;
                            _marginAvailable += broker.Summary.marginAvailable;
                        }
                    }
                }
                // Every menu item is counted, checked or not, giving the denominator of the
                // caption.
                _totalCount++;
            }

            // For example, three items with two checked, holding balances 1,000 and 2,500, give "2
            // of 3 accounts selected" and a balance of 3,500.
            toolButton_planner_accountCombined.Text = _selectedCount.ToString() + " of " + _totalCount.ToString() + " accounts selected";
            // Sums of several accounts can fall outside a control's range, so each total is
            // clamped before assignment.
            numeric_accountBalanceCombined.Value = ClampToNumericUpDown(numeric_accountBalanceCombined, _balance);
            numeric_accountEquityCombined.Value = ClampToNumericUpDown(numeric_accountEquityCombined, _equity);
            numeric_accountMarginCombined.Value = ClampToNumericUpDown(numeric_accountMarginCombined, _margin);
            numeric_accountFreeMarginCombined.Value = ClampToNumericUpDown(numeric_accountFreeMarginCombined, _marginAvailable);
        }

        /// <summary>
        /// Clamps a values between a numeric up downs minimum and maximum value to avoid invalid value exceptions.
        /// </summary>
        private decimal ClampToNumericUpDown(NumericUpDown control, decimal value)
        {
            // Clamps from both sides: with Minimum 0 and Maximum 1,000,000, -50 becomes 0 and
            // 2,000,000 becomes 1,000,000, while values inside the range pass unchanged.
            return Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }
        /// <summary>
        /// Opens the settings dialog modally and rebuilds the broker account menus only when it
        /// closes with OK.
        /// </summary>
        private void ShowDialogSettings()
        {
            // A static flag on DialogSettings, set on the type before the dialog instance is
            // created.
            DialogSettings.loadBroker = true;
            using (var frm = new DialogSettings(this))
            {
                // Making this form the owner keeps the dialog above it and ties it to this window.
                frm.Owner = this;
                // The dialog commits broker edits itself; the account menus here follow them.
                if (frm.ShowDialog() == DialogResult.OK)
                    PopulateBrokerMenus();
            }
        }

        /// <summary>
        /// Fills the quick pair combo box with a "No Pair" entry followed by one entry per
        /// instrument display name, and preselects the current currency if it is listed.
        /// </summary>
        private async void LoadInstrumentList()
        {
            // With no selected account, only currencies whose broker provider equals the literal
            // below are kept; otherwise only the selected account's currencies are kept.
            var pairs = MyCurrencies.CurrencyList.Where(c =>
                    //shows only pairs of matching broker accounts
                    MyBrokers.SelectedAccount == null ? c.BrokerAccount.Broker.Provider == "FX Gameplan" : c.BrokerAccount.Id == MyBrokers.SelectedAccount.Id
                )
                .GroupBy(g => g.instrument.displayName)
                .Select(g => g.First())
                .OrderBy(c => c.instrument.displayName)
                .ToList();

            // Placed before the loop, so "No Pair" stays first ahead of the alphabetically sorted
            // pairs.
            var itemNoPair = new ComboBoxItemWithImage
            (
                "No Pair",
                ImageHelper.MergeImagesWithFullUnderlay(Toolbar16.fxgp_currency_16, Toolbar16.fxgp_res_question_16, 33d, 16, 16)
            );
            // Items are appended to whatever the combo box already holds.
            combobox_orders_QuickPair2.Items.Add(itemNoPair);

            foreach (var item in pairs)
            {
                Image _trade_pair;
                // Returns one image and a second through _trade_pair at 16 px; the two are merged
                // into a single 16×16 icon per entry.
                var _image = CurrencyImageHelper.GetCurrencyPairImages(item.displayName, out _trade_pair, 16);

                var item2 = new ComboBoxItemWithImage
                (
                    item.displayName,
                    ImageHelper.MergeImagesWithFullUnderlay(_image, _trade_pair, 33d, 16, 16)
                );
                combobox_orders_QuickPair2.Items.Add(item2);

                // Preselects the entry whose text matches the current currency's display name; if
                // none matches, the selection is left as it was.
                if (MyCurrencies.SelectedCurrency != null)
                {
                    if (item.displayName == MyCurrencies.SelectedCurrency.displayName)
                        combobox_orders_QuickPair2.SelectedItem = item2;
                }
            }
            combobox_orders_QuickPair2.EndUpdate();
        }

        /// <summary>
        /// Gets the next unique identifier used when creating gameplan events.
        /// </summary>
        private long GetNextGameplanId()
        {
            // A null counter starts from 300002, so the first id ever issued is 300003, the next
            // 300004, and so on.
            long _newId = (MySettings.CurrentSettings.GameplanSettings.LastEventId ?? 300002) + 1;

            //cached so id increments outside of session
            MySettings.CurrentSettings.GameplanSettings.LastEventId = _newId;
            // Saving on every call keeps the counter across sessions, at the cost of a settings
            // write for each id issued.
            MySettingsHelpers.Save();

            return _newId;
        }

        /// <summary>
        /// Send selected events to selected broker accounts.
        /// </summary>
        private void EventExport(object sender, EventArgs e)
        {
            // Handler for the per-account items of the send menu; the clicked item's Tag names the
            // target account.
            var menuItem = sender as ToolStripMenuItem;

            if (menuItem != null)
            {
                // Clicks on items with no BrokerAccount in their Tag do nothing.
                var brokerAccount = menuItem.Tag as BrokerAccount;
                if (brokerAccount != null)
                {
                    // The branch is chosen by a string stored in the send menu's Tag; a Tag
                    // matching neither name copies nothing.
                    if ((string)menu_sendEvents.Tag == "menuItem_export_toClipboard")
                    {
                        //loop through all selected items
                        foreach (BetterListViewItem item in listview_events.SelectedItems)
                        {
                            //get item object
                            var tag = item.Tag;

                            //order type event
                            var order = tag as OrderDetail;
                            if (order != null)
                            {
                                // The list item's OrderDetail only supplies an id; the event
                                // actually copied is the one with that id in the selected
                                // gameplan.
                                var events = SelectedGameplan.Events.FirstOrDefault(o => o.Id == order.Id);
                                if (events != null)
                                {
                                    // A deep clone is re-pointed and renumbered, so the plan's own
                                    // event keeps its id and account.
                                    var duplicateOrder = ObjectHelper.DeepClone(events);
                                    duplicateOrder.BrokerAccountId = brokerAccount.Id;
                                    // Each copy takes its own id, for example 300004 and 300005
                                    // for two selected events after 300003.
                                    duplicateOrder.Id = GetNextGameplanId();
                                    brokerAccount.Orders.Add(duplicateOrder);
                                }
                            }
                        }
                    }
                    else if ((string)menu_sendEvents.Tag == "menuItem_export_toCSV")
                    {
                        // Same copy steps as the clipboard branch: match by id in the selected
                        // gameplan, deep clone, set the account and a fresh id, then append to
                        // that account's Orders.
                        foreach (BetterListViewItem item in listview_events.SelectedItems)
                        {
                            //get item object
                            var tag = item.Tag;

                            //order type event
                            var order = tag as OrderDetail;
                            if (order != null)
                            {
                                var events = SelectedGameplan.Events.FirstOrDefault(o => o.Id == order.Id);
                                if (events != null)
                                {
                                    // Cloning keeps later edits to the account's copy from
                                    // changing the gameplan event, and the reverse.
                                    var duplicateOrder = ObjectHelper.DeepClone(events);
                                    duplicateOrder.BrokerAccountId = brokerAccount.Id;
                                    duplicateOrder.Id = GetNextGameplanId();
                                    brokerAccount.Orders.Add(duplicateOrder);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
}
