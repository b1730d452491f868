/*
 * Drives the gameplan pane of the signal manager: a list of saved gameplans, a text box that is
 * both a search field and a name editor, and a list view of the selected gameplan's order events.
 * Picking a gameplan stores it in SelectedGameplan, saves it as the last one used, and rebuilds
 * the event list through uiUpdateTradeList, which creates each row with BetterListViewItemCreate.
 * The add, edit and remove buttons switch the pane between modes using the shared isAdding,
 * isEditing and isLoading flags. The text box handlers read those flags to choose placeholder text
 * and to decide whether the save button shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NLog;
using go.ui.Forms;
using go.ui.Controls;
using renlavik.Icons;
using PelsaTec.Helpers;
using PelsaTec.Oracle.TradeLibrary;
using PelsaTec.Themes;
using PelsaTec.Languages;
using PelsaTec.Oracle.Enum;
using ComponentOwl.BetterListView;
using PelsaTec.Models;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec
{
    public partial class FormSignalMgr : DarkForm
    {
        /// <summary>
        /// Rebuilds the event rows for SelectedGameplan. Only market, limit and market close or
        /// modify events are shown. Each event matched by returnTradeItem gets its size, TP, SL and
        /// Id cells rewritten; any other event gets a new row.
        /// </summary>
        public void uiUpdateTradeList()
        {
            // If the columns are hidden, the list view is reset first so that the column map built
            // below has the named columns to read.
            if (listview_events.ColumnsVisible == false)
            {
                ResetTradeListview();
            }
            // BeginUpdate pairs with the EndUpdate after the catch, so painting resumes even when
            // filling the list throws.
            listview_events.BeginUpdate();
            // Maps each column name to its position so cells can be addressed by name. A key
            // missing from this map throws inside the try, which ends the fill early.
            var columnMap = listview_events.Columns.Cast<BetterListViewColumnHeader>().ToDictionary(col => col.Name, col => col.Index);
            OrderEnums.OrderType[] accountTypeAllArray = new OrderEnums.OrderType[] { OrderEnums.OrderType.market, OrderEnums.OrderType.limit };
            OrderEnums.OrderType[] accountTypeExecArray = new OrderEnums.OrderType[] { OrderEnums.OrderType.marketClose, OrderEnums.OrderType.marketClosePosition, OrderEnums.OrderType.marketModify, OrderEnums.OrderType.marketModifyTPSL };
            // The set is the union of both arrays, so there are six allowed types. Events of any
            // other type are left out of the list.
            var includedTypes = new HashSet<OrderEnums.OrderType>();
            foreach (var orderType in accountTypeAllArray)
            {
                includedTypes.Add(orderType);
            }
            foreach (var orderType in accountTypeExecArray)
            {
                includedTypes.Add(orderType);
            }
            // Populate with trade items from gameplan library
            try
            {
                // Any exception from here on, such as a missing column key, is swallowed and
                // leaves the list partly filled.
                listview_events.Items.Clear();
                if (SelectedGameplan != null)
                {
                    // ToList takes a snapshot of the filtered events before any rows are added.
                    foreach (OrderDetail item in SelectedGameplan.Events.Where(x => includedTypes.Contains(x.OrderType)).ToList())
                    {
                        BetterListViewItem itemCheck = returnTradeItem(item);
                        if (item.Instrument != null)
                        {
                            item.Instrument.displayName = item.Instrument.displayName;
                        }
                        if (itemCheck == null)
                        {
                            BetterListViewItemCreate(listview_events, SelectedGameplan, item, columnMap, true);
                        }
                        else
                        {
                            decimal tp = item.TakeProfitDetails?.price ?? 0;
                            decimal sl = item.StopLossDetails?.price ?? 0;
                            long id = item.Id;
                            // The volume uses its absolute value, so short and long sizes look
                            // alike. The format "0.0#######" always keeps at least one decimal and
                            // at most eight; for example 1 becomes "1.0" and 0.125 becomes
                            // "0.125".
                            BetterListviewSubItemSet(itemCheck, columnMap["listview_trades_columnSize"], CalculationHelper.UnitsToMT4Volume(Math.Abs(item.VolumeSize)).ToString("0.0#######"));
                            BetterListviewSubItemSet(itemCheck, columnMap["listview_trades_columnTP"], tp != 0 ? tp.ToString() : string.Empty);
                            BetterListviewSubItemSet(itemCheck, columnMap["listview_trades_columnSL"], sl != 0 ? sl.ToString() : string.Empty);
                            BetterListviewSubItemSet(itemCheck, columnMap["listview_trades_columnId"], id.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            listview_events.EndUpdate();
        }

        /// <summary>
        /// Writes one cell. Index 0 is the item's own text and image, and any other index goes to
        /// SubItems. A null image leaves the existing image as it is, so callers can update text
        /// alone.
        /// </summary>
        private void BetterListviewSubItemSet(BetterListViewItem item, int index, string text, Image image = null)
        {
            if (index == 0)
            {
                item.Text = text;
                if (image != null)
                    item.Image = image;
            }
            else
            {
                if (image != null)
                {
                    item.SubItems[index].Image = image;
                }
                item.SubItems[index].Text = text;
            }
        }

        /// <summary>
        /// Builds one row from an order event. Texts and images are gathered into arrays indexed by
        /// column position, and then turned into the item (column 0) and its sub-items (columns 1
        /// and up) in that order.
        /// </summary>
        private void BetterListViewItemCreate(BetterListView listView, Gameplan gameplan, OrderDetail orderDetail, Dictionary<string, int> columnMap, bool GroupAccounts)
        {
            // Item Values
            string[] texts = new string[columnMap.Count];
            // Both arrays have one slot per column. A slot stays null when no case below writes
            // it.
            Image[] images = new Image[columnMap.Count];

            // Fill up values, only if applicable
            BetterListViewGroup account = null;
            // With no instrument, no column is filled. The row is still added, with empty cells
            // and the event in Tag.
            if (orderDetail.Instrument != null)
            {
                foreach (KeyValuePair<string, int> map in columnMap)
                {
                    string text = "";
                    Image image = null;

                    //Handling columnHeaders
                    switch (map.Key)
                    {
                        // Column names that no case matches fall to default and get an empty
                        // string.
                        case "listview_trades_columnOrder":
                            text = orderDetail.Sequence.ToString();
                            break;

                        case "listview_trades_columnPrice":
                            text = orderDetail.EntryPrice.ToString();
                            break;

                        case "listview_trades_columnType":
                            text = OrderHelper.OrderTypeToString(orderDetail.OrderType);
                            // Pending orders get their type icon merged with a gray timer icon,
                            // which sets them apart from executed ones.
                            if (orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.pending)
                            {
                                image = ImageHelper.MergeImagesWithFullUnderlay(CurrencyImageHelper.returnOrderTypeImage(orderDetail.OrderType), renlavik.Icons.App.App16.fxgp_res_timer_gray, 45);
                            }
                            else
                            {
                                image = CurrencyImageHelper.returnOrderTypeImage(orderDetail.OrderType);
                            }
                            break;

                        case "listview_trades_columnPair":
                            text = orderDetail.Instrument.displayName;
                            // GetCurrencyPairImages returns one image and hands back a second
                            // through MainChart, and the two are merged into the pair cell's icon.
                            image = ImageHelper.MergeImagesWithFullUnderlay(CurrencyImageHelper.GetCurrencyPairImages(orderDetail.Instrument.displayName, out Image MainChart), MainChart, 50);
                            break;

                        case "listview_trades_columnSize":
                            text = CalculationHelper.UnitsToMT4Volume(Math.Abs(orderDetail.VolumeSize)).ToString("0.0#######") + "";
                            break;

                        case "listview_trades_columnTime":
                            string dateFormat = MySettings.CurrentSettings.GeneralSettings.DateFormat;
                            string timeFormat = MySettings.CurrentSettings.GeneralSettings.TimeFormat;
                            // Pending orders show when they were created, and all others show when
                            // they were executed. Both use the user's date format and time format
                            // joined by a space.
                            if (orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.pending)
                            {
                                text = orderDetail.CreatedOn.ToString($"{dateFormat} {timeFormat}");
                            }
                            else
                            {
                                text = orderDetail.ExecutedDateTime.ToString($"{dateFormat} {timeFormat}");
                            }
                            break;

                        case "listview_trades_columnTP":
                            var tpDetail = orderDetail.TakeProfitDetails;
                            decimal tp = tpDetail?.price ?? 0;
                            text = tp != 0 ? tp.ToString() : "";
                            break;

                        case "listview_trades_columnSL":
                            var slDetail = orderDetail.StopLossDetails;
                            decimal sl = slDetail?.price ?? 0;
                            text = sl != 0 ? sl.ToString() : "";
                            break;

                        // A trailing distance of zero or none means no trailing stop, and the cell
                        // is left blank.
                        case "listview_trades_columnTrailing":
                            decimal trailing = orderDetail.TrailingStopLossDetails?.distance ?? 0;
                            text = trailing != 0 ? trailing.ToString() : "";
                            break;

                        case "listview_trades_columnId":
                            text = orderDetail.Id.ToString();
                            break;

                        case "listview_trades_columnAccount":
                            text = gameplan.Name;
                            break;

                        default:
                            break;
                    }
                    texts[map.Value] = text;
                    images[map.Value] = image;
                }
            }

            // Tag holds the OrderDetail itself, so later code can get the event back from a row.
            var item = new BetterListViewItem(texts[0])
            {
                Image = images[0],
                Tag = orderDetail
            };
            // Sub-items start at index 1 because texts[0] is already the item's text. They are
            // added in column order so that SubItems[index] matches columnMap.
            for (int i = 1; i < texts.Length; i++)
            {
                var subitem = new BetterListViewSubItem(texts[i]);
                if (images[i] != null)
                {
                    subitem.Image = images[i];
                }
                // Checked is reset on every pass, so its final value comes from the last index
                // only. It ends false when the last column index is 2 or 4, and true otherwise.
                item.Checked = true;
                if (i == 2 || i == 4)
                {
                    item.Checked = false;
                }
                item.SubItems.Add(subitem);
            }
            if (GroupAccounts && account != null)
            {
                item.Group = account;
            }
            listView.Items.Add(item);
        }

        /// <summary>
        /// Runs when the gameplan list selection changes. It does nothing while adding, editing or
        /// loading, so the placeholder row and renamed rows do not trigger a reload.
        /// </summary>
        private void listChecked_planner_gameplanList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isEditing || isAdding || isLoading)
            {
                return;
            }
            if (listChecked_planner_gameplanList.SelectedItem != null)
            {
                // The gameplan is found by matching its name to the row text. If two gameplans
                // share a name, the first one wins.
                Gameplan selectedGameplan = MySettings.CurrentSettings.GameplanSettings.Gameplans.FirstOrDefault(x => x.Name == listChecked_planner_gameplanList.SelectedItem.ToString());
                if (selectedGameplan != null)
                {
                    // Imported gameplans can capture signals but cannot take events added by hand;
                    // all other gameplans are the reverse.
                    if (selectedGameplan.Source == GameplanSource.Import)
                    {
                        toolButton_gameplanSidebar_captureSignal.Enabled = true;
                        toolSplit_subHeader_addEvent.Enabled = false;
                    }
                    else
                    {
                        toolButton_gameplanSidebar_captureSignal.Enabled = false;
                        toolSplit_subHeader_addEvent.Enabled = true;
                    }
                    // SelectedGameplan must be set before uiUpdateTradeList, because that method
                    // reads it to build the rows.
                    SelectedGameplan = selectedGameplan;
                    label_statusbar_logsListStatus.Text = string.Format("{0} events", SelectedGameplan.Events.Count);
                    toolButton_gameplanSidebar_editGameplan.Enabled = true;
                    toolButton_gameplanSidebar_removeGameplan.Enabled = true;

                    SetTruncatedGameplanAlias(selectedGameplan.Name ?? "");

                    uiUpdateTradeList();
                    // The last selected gameplan's Id is saved each time the selection changes, so
                    // settings are written on every pick.
                    MySettings.CurrentSettings.GameplanSettings.LastGameplan = selectedGameplan.Id;
                    MySettingsHelpers.Save();
                }
                else
                {
                    toolButton_gameplanSidebar_editGameplan.Enabled = false;
                    toolButton_gameplanSidebar_removeGameplan.Enabled = false;
                }
            }
            else
            {
                // A selection cleared to nothing also clears the search box.
                textbox_searchInstruments.Text = "";
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddNewEvent(null);
        }

        /// <summary>
        /// Shows or hides the gameplan side panel according to the toggle button's Checked state,
        /// then saves that choice.
        /// </summary>
        private void GameplanPanelShow()
        {
            var GameplanButton = toolButton_planner_showGameplans;
            //Remove from toolstrips
            toolstrip_planner_subHeader.Items.Remove(GameplanButton);
            // The button is first taken out of both toolstrips, so that it is put back into
            // exactly one of them.
            toolstrip_planner_gameplanner.Items.Remove(GameplanButton);
            //Panel1Collapsed = false means visible 
            if (GameplanButton.Checked)
            {
                toolstrip_planner_subHeader.GripStyle = ToolStripGripStyle.Hidden;
                // When the panel is shown, the button moves into the panel's own toolstrip and the
                // sub-header grip is hidden.
                toolstrip_planner_gameplanner.Items.Insert(0, GameplanButton);
                split_planner_gameplanDetails.Panel1Collapsed = false;

                toolStripSeparator2.Visible = false;
                toolStripSeparator5.Visible = false;
            }
            else
            {
                GameplanPanelHide(GameplanButton);
            }
            MySettings.CurrentSettings.GameplanSettings.ShowGameplanPanel = GameplanButton.Checked;
            MySettingsHelpers.Save();
        }
        
        /// <summary>
        /// Collapses the panel and puts the toggle button back at the front of the sub-header. It
        /// also resets the search placeholder, the edit button's label and icon, and the list and
        /// add button, so the pane reopens in its plain browsing state.
        /// </summary>
        private void GameplanPanelHide(ToolStripButton button)
        {
            toolstrip_planner_subHeader.GripStyle = ToolStripGripStyle.Visible;
            toolstrip_planner_subHeader.Items.Insert(0, button);
            split_planner_gameplanDetails.Panel1Collapsed = true;

            toolStripSeparator5.Visible = true;

            textbox_searchInstruments.Text = "Search Gameplans";

            toolButton_gameplanSidebar_editGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.EditGameplan;
            toolButton_gameplanSidebar_editGameplan.Image = renlavik.Icons.Action.Action16.fxgp_edit_16;

            listChecked_planner_gameplanList.Enabled = true;            
            toolButton_gameplanSidebar_addGameplan.Visible = true;
        }

        private void toolButton_planner_showGameplans_Click(object sender, EventArgs e)
        {
            GameplanPanelShow();
        }

        /// <summary>
        /// Shows the edit button only when the text names an existing gameplan (ignoring case) and
        /// is neither empty nor the placeholder. In every other case the save button shows.
        /// </summary>
        private void textbox_searchInstruments_TextChanged(object sender, EventArgs e)
        {
            string searchText = textbox_searchInstruments.Text;
            if (MySettings.CurrentSettings.GameplanSettings.Gameplans != null && MySettings.CurrentSettings.GameplanSettings.Gameplans.Any(g => String.Equals(g.Name, searchText, StringComparison.OrdinalIgnoreCase)) && searchText != "Search Gameplans" && searchText != string.Empty)
            {
                toolButton_gameplanSidebar_editGameplan.Visible = true;
                toolButton_planner_saveGameplan.Visible = false;
            }
            else
            {
                toolButton_planner_saveGameplan.Visible = true;
                toolButton_gameplanSidebar_editGameplan.Visible = false;
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // The menu entry always opens the panel, so it sets Checked before calling the shared
            // show logic.
            toolButton_planner_showGameplans.Checked = true;
            GameplanPanelShow();
        }

        /// <summary>
        /// One button does both add and cancel, and its label tells which. If the label is not the
        /// Add label, an add is in progress and this click cancels it. Otherwise it starts an add
        /// with a name built from the current date and time.
        /// </summary>
        private void toolButton_planner_addGameplan_Click(object sender, EventArgs e)
        {
            if (toolButton_gameplanSidebar_addGameplan.Text != MyLanguage.CurrentLanguage.GeneralAppLabels.AddGameplan)
            {
                isAdding = false;
                toolButton_gameplanSidebar_removeGameplan.Enabled = true;
                toolButton_gameplanSidebar_editGameplan.Enabled = true;
                toolButton_planner_showGameplans.Enabled = true;
                toolButton_gameplanSidebar_addGameplan.Enabled = true;
                listview_events.Enabled = true;
                toolstrip_planner_subHeader.Enabled = true;
                textbox_searchInstruments.Text = "Search Gameplans";
                listChecked_planner_gameplanList.Enabled = true;
                toolButton_gameplanSidebar_addGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.AddGameplan;
                toolButton_gameplanSidebar_addGameplan.Image = renlavik.Icons.Action.Action16.fxgp_res_plus_purple;
                toolButton_planner_saveGameplan.Visible = false;
                toolStripSeparator2.Visible = false;
                // Index 0 holds the placeholder row inserted at the end of the add branch, and the
                // cancel removes it.
                listChecked_planner_gameplanList.Items.RemoveAt(0);
                return;
            }

            string name = "Gameplan " + DateTime.Now.ToString(MySettings.CurrentSettings.GeneralSettings.DateFormat + " " + MySettings.CurrentSettings.GeneralSettings.TimeFormat);
            isAdding = true;
            // While adding, the list, edit, remove and panel toggle are turned off, so the
            // selection and handlers cannot act on the unsaved entry.
            listChecked_planner_gameplanList.Enabled = false;
            textbox_searchInstruments.Text = name;
            toolButton_gameplanSidebar_editGameplan.Enabled = false;
            toolButton_gameplanSidebar_removeGameplan.Enabled = false;
            toolButton_planner_showGameplans.Enabled = false;
            toolButton_planner_saveGameplan.Visible = true;
            toolStripSeparator2.Visible = true;
            listview_events.Enabled = false;
            toolstrip_planner_subHeader.Enabled = false;
            toolButton_gameplanSidebar_addGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel;
            toolButton_gameplanSidebar_addGameplan.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_unavailable;
            SetTruncatedGameplanAlias(SelectedGameplan?.Name ?? "");
            Image i = ImageHelper.MergeImagesWithFullUnderlay(renlavik.Icons.Action.Action16.fxgp_res_plus_purple, null, 45);
            // The placeholder row uses the trimmed text box value and a purple plus icon, and is
            // inserted at the top of the list.
            var newItem = new DarkCheckedImageListBox.ListBoxItemWithImage(textbox_searchInstruments.Text.Trim(), i);
            listChecked_planner_gameplanList.Items.Insert(0, newItem);
        }

        private void toolButton_planner_saveGameplan_Click(object sender, EventArgs e)
        {
            // SaveEvent is run first and its result is passed in, with the text box value as the
            // gameplan name.
            SaveGameplan(textbox_searchInstruments.Text, SaveEvent());
        }
        private void toolButton_planner_saveGameplan_Click_2(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On focus, clears the placeholder that fits the current mode: the naming prompt while
        /// adding, the search prompt otherwise.
        /// </summary>
        private void darkTextBox1_Enter(object sender, EventArgs e)
        {
            if (isAdding)
            {
                if (textbox_searchInstruments.Text == "Name your Gameplan")
                {
                    textbox_searchInstruments.Text = string.Empty;
                }
            }
            else
            {
                if (textbox_searchInstruments.Text == "Search Gameplans")
                {
                    textbox_searchInstruments.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// On leaving an empty box, puts back a placeholder. While adding it is the naming prompt;
        /// while editing it is the panel toggle button's text; otherwise it is the search prompt.
        /// </summary>
        private void darkTextBox1_Leave(object sender, EventArgs e)
        {
            if (isAdding)
            {
                if (textbox_searchInstruments.Text == string.Empty)
                {
                    textbox_searchInstruments.Text = "Name your Gameplan";
                    textbox_searchInstruments.ForeColor = MyAppTheme.Text.Hot;
                }
            }
            else if (isEditing)
            {
                if (textbox_searchInstruments.Text == string.Empty)
                {
                    textbox_searchInstruments.Text = toolButton_planner_showGameplans.Text;
                    textbox_searchInstruments.ForeColor = MyAppTheme.Text.Hot;
                }
            }
            else
            {
                if (textbox_searchInstruments.Text == string.Empty)
                {
                    textbox_searchInstruments.Text = "Search Gameplans";
                    textbox_searchInstruments.ForeColor = MyAppTheme.Text.Hot;
                }
            }
        }

        private void darkTextBox1_TextChanged(object sender, EventArgs e)
        {
            string searchText = textbox_searchInstruments.Text.Trim();
            // Counts as taken when the trimmed text is empty, equals the panel toggle button's
            // text, or matches a saved gameplan name (ignoring case). Save is then hidden, so a
            // blank or duplicate name cannot be saved.
            bool is_exists = string.IsNullOrEmpty(searchText) ||
                      searchText.Equals(toolButton_planner_showGameplans.Text, StringComparison.OrdinalIgnoreCase) ||
                      MySettings.CurrentSettings.GameplanSettings.Gameplans.Any(x => x.Name.Equals(searchText, StringComparison.OrdinalIgnoreCase));

            if (isAdding)
            {
                toolButton_planner_saveGameplan.Visible = !is_exists;
                toolStripSeparator2.Visible = !is_exists;
            }

            if (isEditing)
            {
                toolButton_planner_saveGameplan.Visible = !is_exists;
                toolStripSeparator2.Visible = !is_exists;
                // The selected row is renamed on every keystroke while editing, but not to a
                // placeholder (the save resets the box to "Search Gameplans" while still editing).
                if (textbox_searchInstruments.Text != ("Search Gameplans") && textbox_searchInstruments.Text != ("Name your Gameplan"))
                {
                    // Without a selection SelectedIndex is -1, so the check skips the rename.
                    var index = listChecked_planner_gameplanList.SelectedIndex;
                    if (index >= 0)
                    {
                        var renamedGameplanItem = new DarkCheckedImageListBox.ListBoxItemWithImage(searchText, renlavik.Icons.App.App16.fxgp_res_gameplan_blue_16);
                        listChecked_planner_gameplanList.Items[index] = renamedGameplanItem;
                    }
                }
            }

            // With the box empty or showing a placeholder, the search toolstrip is hidden and the
            // box takes the full list width. Otherwise the box shrinks by the toolstrip's width;
            // for example, a list 200 wide and a toolstrip 24 wide leave 176.
            if (textbox_searchInstruments.Text == string.Empty || textbox_searchInstruments.Text == "Search Gameplans" || textbox_searchInstruments.Text == "Name your Gameplan")
            {
                toolstrip_planner_searchGameplans.Visible = false;
                textbox_searchInstruments.Width = listChecked_planner_gameplanList.Width;
            }
            else
            {
                toolstrip_planner_searchGameplans.Visible = true;
                textbox_searchInstruments.Width = listChecked_planner_gameplanList.Width - toolstrip_planner_searchGameplans.Width;
            }
        }
        private void toolStripDropDownButton2_Click(object sender, EventArgs e)
        {
            // Clearing the text runs the TextChanged logic, which hides the search toolstrip
            // again.
            textbox_searchInstruments.Text = string.Empty;
        }

        /// <summary>
        /// Removes the selected gameplan after asking the user. While the question is open, the row
        /// shows a remove icon; if the user says no, the row's normal icon is put back.
        /// </summary>
        private void toolButton_planner_removeGameplan_Click(object sender, EventArgs e)
        {
            var selected = listChecked_planner_gameplanList.SelectedItem;
            if (selected == null) return;

            string selectedName = selected.ToString();
            Gameplan gameplan = MySettings.CurrentSettings.GameplanSettings.Gameplans.FirstOrDefault(g => g.Name == selectedName);
            if (gameplan == null) return;

            Image confirmRemoval = ImageHelper.MergeImagesWithFullUnderlay(renlavik.Icons.Action.Action16.fxgp_res_remove_16, null, 45);
            var renamedGameplanItem = new DarkCheckedImageListBox.ListBoxItemWithImage(gameplan.Name, confirmRemoval);
            int index = listChecked_planner_gameplanList.SelectedIndex;
            // Replacing the row's item can change the selection, so the same index is selected
            // again right after.
            listChecked_planner_gameplanList.Items[index] = renamedGameplanItem;
            listChecked_planner_gameplanList.SelectedIndex = index;
            if (DarkMessageBox.ShowQuestion(this, "Remove this Gameplan? \n\n '" + gameplan.Name + "' \n\nThis cannot be undone.", MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes)
            {
                // The gameplan is removed from settings before the row and before saving, so the
                // saved file no longer contains it.
                MySettings.CurrentSettings.GameplanSettings.Gameplans.Remove(gameplan);
                if (index >= 0 && index < listChecked_planner_gameplanList.Items.Count)
                {
                    listChecked_planner_gameplanList.Items.RemoveAt(index);
                }
                MySettingsHelpers.Save();
                if (listChecked_planner_gameplanList.Items.Count > 0)
                {
                    // The selection moves to the row that took the removed one's place, or to the
                    // new last row. For example, removing index 3 of 4 rows leaves 3 rows and
                    // selects index 2.
                    int newIndex = Math.Min(index, listChecked_planner_gameplanList.Items.Count - 1);
                    listChecked_planner_gameplanList.SelectedIndex = newIndex;
                }
                else
                {
                    // With no gameplans left there is nothing to edit or remove, so both buttons
                    // are turned off.
                    toolButton_gameplanSidebar_removeGameplan.Enabled = false;
                    toolButton_gameplanSidebar_editGameplan.Enabled = false;
                }
            }
            else
            {
                //If we are cancelling the removal, simply just flip back to the actual image and update the list
                Image used;
                // The restored icon is the gameplan's stored image, with a gray timer underlay
                // when it has events.
                if (SelectedGameplan.Events.Count > 0)
                {
                    used = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(SelectedGameplan.Image), renlavik.Icons.App.App16.fxgp_res_timer_gray, 45);
                }
                else
                {
                    used = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(SelectedGameplan.Image), null, 45);
                }
                var renamedGameplanItem2 = new DarkCheckedImageListBox.ListBoxItemWithImage(gameplan.Name, used);
                index = listChecked_planner_gameplanList.SelectedIndex;
                // The row is removed and inserted again at the same index, then selected again, so
                // its position stays the same.
                listChecked_planner_gameplanList.Items.RemoveAt(index);
                listChecked_planner_gameplanList.Items.Insert(index, renamedGameplanItem2);
                listChecked_planner_gameplanList.SelectedIndex = index;
            }
        }
    }
}
