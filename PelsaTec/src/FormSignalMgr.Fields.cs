/*
 * Drives the order-entry and gameplan-planner controls of the signal form. Combo box selections
 * reconfigure the numeric inputs and refresh the live quote for the chosen instrument, and the
 * reset actions put those controls back to their defaults. Adding an event builds an OrderDetail
 * from the current control values and attaches it to the selected gameplan, creating a timestamped
 * gameplan when none is selected. It then saves settings, rebuilds the events list and selects the
 * new row. SelectedGameplan and MySettings.CurrentSettings.GameplanSettings are the shared state
 * these methods read and update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelsaTec.Helpers;
using PelsaTec.Models;
using System.Drawing;
using ComponentOwl.BetterListView;
using go.ui.Controls;
using PelsaTec.Settings;
using System.Drawing.Imaging;
using go.ui.Forms;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Instrument;
using BrokerHelperz = PelsaTec.Helpers.Brokers.MyBrokerHelper;
using OperationHelpers = PelsaTec.Oracle.Interop.Helpers.OperationHelpers;
using OrderTypeGroup = PelsaTec.Oracle.Enum.OrderEnums.OrderTypeGroup;
using MyLanguage = PelsaTec.Languages.MyLanguage;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.Helpers;

namespace PelsaTec
{
    public partial class FormSignalMgr : DarkForm
    {
        #region Methods
        #region VOID

        /// <summary>
        /// No pair is passed, so UpdatePairPrice looks the instrument up by the text currently in
        /// combobox_orders_QuickPair2.
        /// </summary>
        private void combobox_orders_QuickPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePairPrice();
        }
        /// <summary>
        /// Matches the first CurrencyList entry whose displayName equals the combo text; when no
        /// entry matches, the price control and link label are left unchanged.
        /// </summary>
        private void UpdatePairPrice(CurrencyPairInfo pair = null)
        {
            if (pair == null)
            {
                pair = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == combobox_orders_QuickPair2.Text);
            }

            if (pair != null)
            {   // Handle instruments like JP225
                // The step is one unit of the last decimal place, 10^-precision: precision 3 gives
                // 0.001, and precision 0 (whole-number instruments such as indices) gives a step
                // of 1.
                numeric_orders_PairPrice.DecimalPlaces = pair.precision;
                numeric_orders_PairPrice.Increment = (decimal)Math.Pow(10, -pair.precision); // Must be set after DecimalPlaces

                numeric_orders_PairPrice.DecimalPlaces = pair.precision;
                numeric_orders_PairPrice.Increment = (decimal)Math.Pow(10, -pair.precision); // Must be set after DecimalPlaces

                numeric_orders_PairPrice.DecimalPlaces = pair.precision;
                numeric_orders_PairPrice.Increment = (decimal)Math.Pow(10, -pair.precision); // Must be set after DecimalPlaces

                // Sell orders are quoted from the bid side and all other order types from the ask
                // side, using only the first bucket of the chosen side; the order type text is
                // trimmed first, and null text is passed on as null.
                var bucket = OperationHelpers.IsSellOrder(combobox_orders_orderType.Text?.Trim())
                    ? pair.price.bids.FirstOrDefault()
                : pair.price.asks.FirstOrDefault();
                // The display string uses the instrument's displayPrecision, which is read
                // separately from pair.precision used for the numeric control; with
                // displayPrecision 2, a price of 1.23456 shows as "1.23".
                var price = bucket.price.ToString($"F{pair.instrument.displayPrecision}"); // Return as string
                link_signal_EntryPrice.Text = "Current: " + price;
                // Only the number becomes clickable: "Current: " is 9 characters and holds no
                // digits, so for "1.23" the search returns 9 and the LinkArea is (9, 4).
                var startIndex = link_signal_EntryPrice.Text.IndexOf(price);
                var length = price.Length;
                link_signal_EntryPrice.LinkArea = new LinkArea(startIndex, length);

                // The live price is copied in only while the field is still 0, so a price the user
                // has already typed survives later quote refreshes.
                if (numeric_orders_PairPrice.Value == 0)
                    numeric_orders_PairPrice.Value = bucket.price;

            }


        }
        /// <summary>
        /// A change of order type can switch the quote between bid and ask, so the price is
        /// refreshed as well as the checkbox colours.
        /// </summary>
        private void combobox_orders_orderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCheckboxBackColors();
            UpdatePairPrice();
        }
        /// <summary>
        /// Sets the alias and its hover text with its shortened form.  
        /// </summary>
        private void SetTruncatedGameplanAlias(string text)
        {
            // Space is taken away for the save button and the separator only while they are
            // visible, since hidden items take no room on the toolstrip.
            int otherUiWidth = 0;

            if (toolButton_planner_saveGameplan.Visible)
                otherUiWidth += toolButton_planner_saveGameplan.Width;

            if (toolStripSeparator2.Visible)
                otherUiWidth += toolStripSeparator2.Width;

            // Example: a toolstrip 300 wide with a 24-wide save button and a 6-wide separator
            // leaves 300 - 30 - 32 = 238; Math.Max stops a narrow strip from giving a negative
            // width.
            int availableWidth = Math.Max(0, toolstrip_planner_gameplanner.Width - otherUiWidth - 32); // add safety padding

            // The Graphics object from CreateGraphics is disposed by the using block once the text
            // has been measured.
            using (Graphics g = toolstrip_planner_gameplanner.CreateGraphics())
            {
                Font font = toolButton_planner_showGameplans.Font;
                string suffix = "...";

                // Check if the text fits before shortening
                if (g.MeasureString(text, font).Width <= availableWidth)
                {
                    toolButton_planner_showGameplans.Text = text;
                    return;
                }

                // Binary search for the longest prefix that still fits with "..." appended; high
                // starts at text.Length, so Substring never goes past the end. For a 20-character
                // name the first try is 10 characters, and a fit moves the search up while a miss
                // moves it down. This relies on measured width growing with prefix length.
                int low = 0, high = text.Length, bestFitLength = 0;

                while (low <= high)
                {
                    int mid = (low + high) / 2;
                    string truncatedText = text.Substring(0, mid) + suffix;

                    if (g.MeasureString(truncatedText, font).Width <= availableWidth)
                    {
                        bestFitLength = mid;
                        low = mid + 1;
                    }
                    else
                    {
                        high = mid - 1;
                    }
                }

                // Ensure we don't get stuck at a small length
                toolButton_planner_showGameplans.Text = bestFitLength > 0 ? text.Substring(0, bestFitLength) + suffix : suffix;
            }
        }
        private void toolbutton_targetAccount_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog, where the target account is chosen.
            ShowDialogSettings();
        }
        private void main_toolstripButton_resetFields_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex to 0 raises the matching SelectedIndexChanged handlers when
            // the index actually changes, and for the strategy boxes index 0 hides their numeric
            // inputs.
            combobox_orders_orderType.SelectedIndex = 0;
            combobox_orders_QuickPair2.Text = "";
            numeric_orders_PairPrice.Value = 0;
            numeric_orders_PairPrice.Value = 0;
            combobox_orders_strategyLoss.SelectedIndex = 0;
            combobox_orders_strategyGain.SelectedIndex = 0;
        }
        private void combobox_orders_strategyGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 hides the gain input. Index 1 makes it a percentage, and index 2 makes it a
            // dollar amount. The side label shows the other unit, "$" for percent and "%" for
            // dollars. Indices outside 0 to 2 skip the switch and only make both controls visible.
            switch (combobox_orders_strategyGain.SelectedIndex)
            {
                case 0:
                    numeric_signals_gainPercentage.Visible = false;
                    label_signal_dollarGain.Visible = false;
                    return;
                case 1:
                    numeric_signals_gainPercentage.PrefixSymbol = "";
                    numeric_signals_gainPercentage.SuffixSymbol = "%";
                    label_signal_dollarGain.Text = "$";
                    break;
                case 2:
                    numeric_signals_gainPercentage.PrefixSymbol = "$";
                    numeric_signals_gainPercentage.SuffixSymbol = "";
                    label_signal_dollarGain.Text = "%";
                    break;
            }
            label_signal_dollarGain.Visible = true;
            numeric_signals_gainPercentage.Visible = true;
        }

        private void darkNumericUpDown1_Enter(object sender, EventArgs e)
        {

        }
        private void darkNumericUpDown1_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_signals_gainPercentage_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_signals_gainPercentage_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_orders_exitPips_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_orders_exitPips_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_orders_stopLossPips_Enter(object sender, EventArgs e)
        {
        }
        private void numeric_orders_stopLossPips_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_signals_riskPercentage_Enter(object sender, EventArgs e)
        {
        }
        private void numeric_signals_riskPercentage_Leave(object sender, EventArgs e)
        {
        }
        private void numeric_accountBalanceCombined_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountBalanceCombined_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_accountEquityCombined_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountEquityCombined_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_accountMarginCombined_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountMarginCombined_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_accountFreeMarginCombined_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountFreeMarginCombined_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_accountBalance_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountBalance_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_accountEquity_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountEquity_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_accountMargin_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountMargin_Leave(object sender, EventArgs e)
        {

        }
        private void numeric_accountFreeMargin_Enter(object sender, EventArgs e)
        {

        }
        private void numeric_accountFreeMargin_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the entry size as text and briefly turns the dropdown into a "copied"
        /// confirmation with a green check icon.
        /// </summary>
        private void menu_volume_copyClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(numeric_planner_entrySize.Value.ToString());
            toolDrop_planner_volumeSizer.Text = MyLanguage.CurrentLanguage.WindowHome.Copied;
            toolDrop_planner_volumeSizer.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
            // Each click creates its own Windows Forms timer, which ticks on the UI thread. After
            // about 5.1 seconds the tick restores the "show more" text and icon, then stops and
            // disposes that timer so it fires only once.
            Timer t = new System.Windows.Forms.Timer();
            t.Interval = 5100;
            t.Tick += (s, args) =>
            {
                toolDrop_planner_volumeSizer.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ShowMore;
                toolDrop_planner_volumeSizer.Image = renlavik.Icons.Action.Action16.fxgp_res_more_16;
                t.Stop();
                t.Dispose();
            };
            t.Start();
        }
        /// <summary>
        /// Deferred loading of the instrument list; the combo stays disabled until loading is done,
        /// and stopping the timer after the first tick makes the load run once.
        /// </summary>
        private void timer_loadInstruments_Tick(object sender, EventArgs e)
        {
            LoadInstrumentList();
            combobox_orders_QuickPair2.Enabled = true; // Enable after loading instrument list
            timer_loadInstruments.Stop();
        }
        private void combobox_orders_QuickPair2_MouseEnter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Mouse movement over the accounts strip loads instruments early if the combo is still
        /// empty and cancels the pending timer load. If loading leaves the list empty, every later
        /// mouse move tries again.
        /// </summary>
        private void toolstrip_allAccounts_MouseMove(object sender, MouseEventArgs e)
        {
            if (combobox_orders_QuickPair2.Items.Count == 0)
            {
                timer_loadInstruments.Stop();
                LoadInstrumentList();
                combobox_orders_QuickPair2.Enabled = true; // Enable after loading instrument list
            }
        }
        private void combobox_orders_strategyLoss_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same scheme as the gain selector: 0 hides the risk input, 1 means percent with a "$"
            // side label, and 2 means dollars with a "%" side label.
            switch (combobox_orders_strategyLoss.SelectedIndex)
            {
                case 0:
                    numeric_signals_riskPercentage.Visible = false;
                    label_signal_dollarLoss.Visible = false;
                    return;
                case 1:
                    numeric_signals_riskPercentage.PrefixSymbol = "";
                    numeric_signals_riskPercentage.SuffixSymbol = "%";
                    label_signal_dollarLoss.Text = "$";
                    break;
                case 2:
                    numeric_signals_riskPercentage.PrefixSymbol = "$";
                    numeric_signals_riskPercentage.SuffixSymbol = "";
                    label_signal_dollarLoss.Text = "%";
                    break;
            }
            label_signal_dollarLoss.Visible = true;
            numeric_signals_riskPercentage.Visible = true;
        }
        private void combobox_orders_volumeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 hides the volume input, indices 1 to 3 all use a percent suffix, and 4 uses
            // a dollar prefix. Other indices just show the input with its current symbols.
            switch (combobox_orders_volumeSelect.SelectedIndex)
            {
                case 0:
                    numeric_planner_VolumeSize.Visible = false;
                    return;
                case 1:
                case 2:
                case 3:
                    numeric_planner_VolumeSize.PrefixSymbol = "";
                    numeric_planner_VolumeSize.SuffixSymbol = "%";
                    break;
                case 4:
                    numeric_planner_VolumeSize.PrefixSymbol = "$";
                    numeric_planner_VolumeSize.SuffixSymbol = "";
                    break;
            }
            numeric_planner_VolumeSize.Visible = true;
        }
        private void ResetBoard()
        {

            //Signals
            combobox_orders_volumeSelect.SelectedIndex = 0;
            //Orders
            combobox_orders_orderType.SelectedIndex = 0;
            //Trade Levels
            combobox_orders_strategyGain.SelectedIndex = 0;
            // As in the field reset, index changes to 0 set off the handlers that hide the
            // strategy and volume inputs.
            combobox_orders_strategyLoss.SelectedIndex = 0;
            numeric_orders_PairPrice.Value = 0;
            numeric_orders_PairPrice.Value = 0;
            numeric_orders_PairPrice.Value = 0;
            numeric_orders_PairPrice.Value = 0;
            numeric_orders_PairPrice.Value = 0;
            numeric_orders_PairPrice.Value = 0;
            numeric_planner_VolumeSize.Value = 0;
            // Notes are cleared so the next event built by SaveEvent does not carry the previous
            // event's TradeNotes.
            textbox_header_notes.Text = String.Empty;
        }
        private void main_toolstripButton_resetFields_Click_1(object sender, EventArgs e)
        {
            ResetBoard();
        }
        private void SetupNewGameplanEvent()
        {
            GameplanPanelShow();
        }
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            AddNewEvent(SelectedGameplan);
        }
        /// <summary>
        /// With no gameplan selected, a new one is created, named with the current time in
        /// yyyyMMdd_HHmm form (minute resolution), and becomes SelectedGameplan before the event is
        /// saved into it. The new gameplan's id is recorded as the last gameplan and settings are
        /// written right away.
        /// </summary>
        private void AddNewEvent(Gameplan gameplan)
        {
            if (gameplan == null)
            {

                string name = "Gameplan " + DateTime.Now.ToString("yyyyMMdd_HHmm");
                Gameplan newGameplan = new Gameplan
                {
                    Image = ImageHelper.ImageToByteArray(renlavik.Icons.App.App16.fxgp_res_timer_gray, ImageFormat.Png),
                    Name = name,
                    Events = new List<OrderDetail>()
                };
                SetTruncatedGameplanAlias(newGameplan.Name);
                SelectedGameplan = newGameplan;
                label_statusbar_logsListStatus.Text = string.Format("{0} events", SelectedGameplan.Events.Count);

                MySettings.CurrentSettings.GameplanSettings.LastGameplan = newGameplan.Id;
                MySettingsHelpers.Save();
            }
            // SaveEvent reads the controls before the list is rebuilt, so its Sequence is based on
            // the row count before this event appears.
            SaveGameplan(SelectedGameplan, SaveEvent());
            uiUpdateTradeList();

            //Impromptu selection of the newly added event
            int newItemIndex = listview_events.Items.Count - 1;
            // This relies on the rebuilt list having the new event as its last row.
            listview_events.Items[newItemIndex].Selected = true;
            listview_events.Items[newItemIndex].Focused = true;
            listview_events.EnsureVisible(newItemIndex);

            // Moving an event up or down needs at least two rows, so the move buttons are turned
            // on only when the list has more than one item.
            if (listview_events.Items.Count > 1)
            {
                toolButton_subHeader_moveEventUp.Enabled = true;
                toolButton_subHeader_moveEventDown.Enabled = true;
            }
            else
            {
                toolButton_subHeader_moveEventUp.Enabled = false;
                toolButton_subHeader_moveEventDown.Enabled = false;
            }

        }
        /// <summary>
        /// Builds an entry-group OrderDetail from the current form values; the instrument is
        /// matched by display name, skipping entries whose displayName is null.
        /// </summary>
        private OrderDetail SaveEvent()
        {
            // Try to find the instrument in the CurrencyList
            var selectedInstrument = MyCurrencies.CurrencyList
                .FirstOrDefault(x => x.displayName == combobox_orders_QuickPair2.Text && x.displayName != null)?
                .instrument;

            // If the instrument doesn't exist, create a new Instrument object with the provided name
            if (selectedInstrument == null)
            {
                // When the combo text matches no known instrument, a placeholder with precision 0
                // is used, so an event can still be saved without a pair.
                selectedInstrument = new Instrument
                {
                    displayName = "No Pair",
                    name = "No Pair",
                    displayPrecision = 0,
                    type = "Fake"
                };
            }

            // BrokerAccountId is null when no account matches the toolbar text. Sequence is
            // 1-based and follows the existing rows: with 3 rows the new event gets 4.
            return new OrderDetail
            {
                BrokerAccountId = BrokerHelperz.BrokerAccountFromName(toolButton_planner_accountSelect.Text)?.Id,
                Sequence = listview_events.Items.Count + 1,
                CreatedOn = DateTime.Now,
                Id = GetNextGameplanId(),
                OrderTypeGroup = OrderTypeGroup.ENTRY,
                OrderType = Oracle.Helpers.OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()),
                EntryPrice = numeric_orders_PairPrice.Value,
                Instrument = selectedInstrument,
                TradeNotes = textbox_header_notes.Text.Trim(),
            };
        }
        private void toolstrip_PairMain_SearchTextClear_Click(object sender, EventArgs e)
        {
            // The edit button's text acts as the mode flag: while it reads "Edit gameplan", a
            // click enters rename mode, and otherwise (it then reads "Cancel") the click leaves
            // rename mode.
            if (toolButton_gameplanSidebar_editGameplan.Text == MyLanguage.CurrentLanguage.GeneralAppLabels.EditGameplan)
            {
                textbox_searchInstruments.Text = SelectedGameplan.Name;
                isEditing = true;

                listChecked_planner_gameplanList.Enabled = false;
                toolButton_planner_showGameplans.Enabled = false;
                toolButton_gameplanSidebar_addGameplan.Enabled = false;
                toolButton_gameplanSidebar_removeGameplan.Enabled = false;
                listview_events.Enabled = false;
                toolstrip_planner_subHeader.Enabled = false;

                toolButton_gameplanSidebar_editGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel;
                toolButton_gameplanSidebar_editGameplan.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_unavailable;

                // The textbox has just been set to the full gameplan name, so this compares that
                // name with the alias on the button, which differs when SetTruncatedGameplanAlias
                // shortened it; the save button is shown only in that case and only when the name
                // is not empty.
                if (textbox_searchInstruments.Text != toolButton_planner_showGameplans.Text && textbox_searchInstruments.Text != string.Empty)
                {
                    toolButton_planner_saveGameplan.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;
                    toolButton_planner_saveGameplan.Visible = true;
                }
                else
                {
                    toolButton_planner_saveGameplan.Visible = false;
                }




                // The selected gameplan entry is swapped for one with an edit icon at the same
                // index, and the index is reselected so the selection does not jump.
                var item = new DarkCheckedImageListBox.ListBoxItemWithImage(textbox_searchInstruments.Text.Trim(), ImageHelper.MergeImagesWithFullUnderlay(renlavik.Icons.Action.Action16.fxgp_edit_16, null, 45, 16, 16));
                int selectedItem = listChecked_planner_gameplanList.SelectedIndex;
                if (selectedItem >= 0)
                {
                    listChecked_planner_gameplanList.Items.RemoveAt(selectedItem);
                    listChecked_planner_gameplanList.Items.Insert(selectedItem, item);
                    listChecked_planner_gameplanList.SelectedIndex = selectedItem;
                }
            }
            else
            {
                // Leaving rename mode re-enables the controls disabled above, restores the
                // gameplan name and button, and hides the save button and separator.
                isEditing = false;
                toolButton_planner_showGameplans.Enabled = true;
                toolButton_gameplanSidebar_addGameplan.Enabled = true;
                toolButton_gameplanSidebar_removeGameplan.Enabled = true;
                listview_events.Enabled = true;
                toolstrip_planner_subHeader.Enabled = true;

                textbox_searchInstruments.Text = SelectedGameplan.Name;
                listChecked_planner_gameplanList.Enabled = true;
                toolButton_gameplanSidebar_editGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.EditGameplan;
                toolButton_gameplanSidebar_editGameplan.Image = renlavik.Icons.Action.Action16.fxgp_edit_16;
                toolButton_planner_saveGameplan.Visible = false;
                toolStripSeparator2.Visible = false;

                int selectedItem = listChecked_planner_gameplanList.SelectedIndex;
                if (selectedItem >= 0)
                {
                    Image image;
                    // The timer icon overlay marks gameplans that already hold events; an empty
                    // gameplan gets its own image with no overlay.
                    if (SelectedGameplan.Events.Count > 0)
                    {
                        image = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(SelectedGameplan.Image), renlavik.Icons.App.App16.fxgp_res_timer_gray, 45, 16, 16);
                    }
                    else
                    {
                        image = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(SelectedGameplan.Image), null, 45, 16, 16);
                    }
                    // Replace the item at the selected index with the updated item
                    var item = new DarkCheckedImageListBox.ListBoxItemWithImage(SelectedGameplan.Name, image);
                    listChecked_planner_gameplanList.Items[selectedItem] = item;

                }
            }
        }
        /// <summary>
        /// Finds the gameplan by name regardless of case, so "Morning" matches "morning"; when none
        /// matches, a new gameplan with that name is created and handed to the overload below,
        /// which adds it to settings.
        /// </summary>
        private void SaveGameplan(string name, OrderDetail orderEvent)
        {
            GameplanSettings gameplanSettings = MySettings.CurrentSettings.GameplanSettings;
            if (gameplanSettings.Gameplans == null)
            {
                gameplanSettings.Gameplans = new List<Gameplan>();
            }

            var existingGameplan = gameplanSettings.Gameplans.FirstOrDefault(g => string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase));

            if (existingGameplan == null)
            {
                existingGameplan = new Gameplan
                {
                    CreatedOn = DateTime.Now,
                    Name = name
                };
            }

            SaveGameplan(existingGameplan, orderEvent);
        }
        /// <summary>
        /// Adds the event to the given gameplan, registers the gameplan in settings and at the top
        /// of the sidebar list when it is not already there, makes it the selection and saves
        /// settings.
        /// </summary>
        private void SaveGameplan(Gameplan gameplan, OrderDetail orderEvent)
        {
            GameplanSettings gameplanSettings = MySettings.CurrentSettings.GameplanSettings;
            if (gameplanSettings.Gameplans == null)
            {
                gameplanSettings.Gameplans = new List<Gameplan>();

            }


            // Contains uses the list's equality check, so a gameplan passed in again does not get
            // a second settings entry or a second sidebar row.
            if (!gameplanSettings.Gameplans.Contains(gameplan))
            {
                gameplanSettings.Gameplans.Add(gameplan);
                Image image;
                // The overlay choice reads SelectedGameplan's event count before SelectedGameplan
                // is reassigned further down in this method.
                if (SelectedGameplan.Events.Count > 0)
                {
                    image = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(gameplan.Image), renlavik.Icons.App.App16.fxgp_res_timer_gray, 45, 16, 16);
                }
                else
                {
                    image = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(gameplan.Image), null, 45, 16, 16);
                }
                var item = new DarkCheckedImageListBox.ListBoxItemWithImage(gameplan.Name, image);
                listChecked_planner_gameplanList.Items.Insert(0, item);

            }

            // The event is appended before the status count and the save, so both the label and
            // the saved settings include it.
            gameplan.Events.Add(orderEvent);
            SelectedGameplan = gameplan;

            label_statusbar_logsListStatus.Text = string.Format("{0} events", SelectedGameplan.Events.Count);
            MySettingsHelpers.Save();
        }
        private void LoadListviewTradeColumnsFromSettings()
        {
            // BeginUpdate/EndUpdate wrap the rebuild so the list redraws once instead of after
            // each column is added.
            listview_events.BeginUpdate(); // Optimize performance
            listview_events.Columns.Clear();
            // With no saved column layout the default columns are used; otherwise columns are
            // rebuilt in saved order with their saved widths and display aliases.
            if (MySettings.CurrentSettings.GameplanSettings.Lists.TradeColumn == null)
            {
                listview_events.Columns.AddRange(InitialTradeColumns());
            }
            else
            {
                foreach (var column in MySettings.CurrentSettings.GameplanSettings.Lists.TradeColumn)
                {
                    var columnHeader = new BetterListViewColumnHeader
                    {
                        Name = column.Name,
                        Text = ReturnColumnAlias(column.Name),
                        Width = column.Width
                    };

                    listview_events.Columns.Add(columnHeader);

                }
            }
            listview_events.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the columns, then empties groups and items and shows headers with grouping off,
        /// giving a blank list for the trade rows.
        /// </summary>
        public void ResetTradeListview()
        {
            LoadListviewTradeColumnsFromSettings();
            listview_events.Groups.Clear();
            listview_events.Items.Clear();
            listview_events.ColumnsVisible = true;
            listview_events.ShowGroups = false;
        }
        /// <summary>
        /// Linear scan for the row whose OrderDetail tag matches both Id and BrokerAccountId, so
        /// the same event on different broker accounts maps to separate rows. Rows with a null tag
        /// are skipped, and null is returned when nothing matches.
        /// </summary>
        public BetterListViewItem returnTradeItem(OrderDetail orderDetail)
        {
            foreach (BetterListViewItem item in listview_events.Items)
            {
                var columnTag = (OrderDetail)item.Tag;
                if (columnTag != null) // & sync brokers with same instrument are both visible
                {
                    if (columnTag.Id == orderDetail.Id && columnTag.BrokerAccountId == orderDetail.BrokerAccountId)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
        #endregion
        #endregion
    }
}
