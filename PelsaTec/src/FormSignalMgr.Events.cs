/*
 * Runs the Gameplan planner part of the signal manager form: it saves a new or renamed Gameplan,
 * edits the ordered events inside the selected Gameplan, and stores column layout and sort
 * choices. The add and edit flows share the isAdding and isEditing flags and reuse
 * textbox_searchInstruments as both search box and name box; the save handler reads those flags,
 * rebuilds the sidebar entry and then clears both. Removing and moving events change
 * SelectedGameplan.Events first, renumber Sequence from 1, then rebuild the view with
 * uiUpdateTradeList. Handlers that change data end with MySettingsHelpers.Save.
 */
using go.ui.Controls;
using go.ui.Forms;
using ComponentOwl.BetterListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using PelsaTec.Helpers;
using PelsaTec.Languages;
using PelsaTec.Models;
using PelsaTec.Oracle;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Settings;
using Markdig;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using renlavik.Icons.App;
using renlavik;
using renlavik.Icons.Action;

namespace PelsaTec
{
    public partial class FormSignalMgr : DarkForm
    {
        /// <summary>
        /// Commits whichever of the add or edit modes is active, then returns the sidebar and
        /// toolbars to browse mode. The name comes from the trimmed text of
        /// textbox_searchInstruments. If neither flag is set, only the shared tail runs: it
        /// rebuilds the item for SelectedGameplan in slot 0 and restores the controls.
        /// </summary>
        private void toolButton_planner_saveGameplan_Click_1(object sender, EventArgs e)
        {
            if (isAdding) // user is creating a new Gameplan
            {
                var newName = textbox_searchInstruments.Text.Trim();
                // The check ignores case and runs on the trimmed text, so " alpha " clashes with
                // an existing "Alpha"; the early return keeps add mode active so the user can type
                // another name.
                if (MySettings.CurrentSettings.GameplanSettings.Gameplans.Any(g => g.Name.Equals(newName, StringComparison.OrdinalIgnoreCase)))
                {
                    DarkMessageBox.ShowError(this, "A Gameplan with that name already exists.", "Duplicate Name", DarkDialogButton.Ok);
                    return;
                }

                // The icon is kept as PNG bytes on the model, and the later merge turns it back
                // into an Image for the sidebar.
                Gameplan addMe = new Gameplan
                {
                    Image = ImageHelper.ImageToByteArray(App16.fxgp_res_gameplan_blue_16, ImageFormat.Png),
                    Name = newName,
                    Events = new List<OrderDetail>()
                };

                // Check if there are existing events in the UI list
                if (listview_events.Items.Count > 0)
                {
                    // Prompt user to keep existing events
                    var result = DarkMessageBox.ShowQuestion(
                        this,
                        string.Format("You have {0} existing events. \n\n Do you want to include them in this Gameplan?", listview_events.Items.Count),
                        "Include your events?",
                        DarkDialogButton.YesNoCancel);

                    // Yes copies the events, No empties the view, and Cancel stops before anything
                    // is added or saved.
                    if (result == DialogResult.Yes)
                    {
                        // ADD with new unique IDs
                        foreach (var existingEvent in SelectedGameplan.Events)
                        {
                            // Each event is deep-cloned and given a new Id from GetNextGameplanId,
                            // so the new plan shares neither objects nor ids with the plan that
                            // was selected before the switch.
                            OrderDetail duplicatedEvent = ObjectHelper.DeepClone(existingEvent);
                            duplicatedEvent.Id = GetNextGameplanId();

                            addMe.Events.Add(duplicatedEvent);
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        // REPLACE, don't include existing events; clear the list.
                        listview_events.Items.Clear();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Nothing below runs, so both flags keep their values and the toolbars
                        // stay in their add-mode state.
                        return;
                    }
                }

                SetTruncatedGameplanAlias(addMe.Name);

                // From here on the new plan is the selected one, and the event count, icon merge
                // and status text all read from it.
                SelectedGameplan = addMe;
                label_statusbar_logsListStatus.Text = string.Format("{0} events", SelectedGameplan.Events.Count);

                // The plan is added to the settings and saved here; the shared tail below saves
                // again after the sidebar is updated.
                MySettings.CurrentSettings.GameplanSettings.Gameplans.Add(addMe);
                MySettings.CurrentSettings.GameplanSettings.LastGameplan = addMe.Id;
                MySettingsHelpers.Save();
            }
            else if (isEditing)
            {
                // The rename changes the model in place; the checked list entry is first set to
                // the plain name and then replaced by the image item built below.
                SelectedGameplan.Name = textbox_searchInstruments.Text.Trim();
                int index = listChecked_planner_gameplanList.SelectedIndex;
                if (index >= 0)
                {
                    listChecked_planner_gameplanList.Items[index] = SelectedGameplan.Name;
                }

                SetTruncatedGameplanAlias(SelectedGameplan.Name);
            }

            Image mergedImage;
            // A plan with at least one event gets the gray timer drawn over its icon, and an empty
            // plan is merged with no overlay, so the sidebar shows which plans hold events.
            if (SelectedGameplan.Events.Count > 0)
            {
                mergedImage = ImageHelper.MergeImagesWithFullUnderlay(
                    ImageHelper.ByteArrayToImage(SelectedGameplan.Image),
                    App16.fxgp_res_timer_gray,
                    45,
                    16,
                    16
                );
            }
            else
            {
                mergedImage = ImageHelper.MergeImagesWithFullUnderlay(
                    ImageHelper.ByteArrayToImage(SelectedGameplan.Image),
                    null,
                    45,
                    16,
                    16
                );
            }

            // The item text is read again from the trimmed textbox, which at this point still
            // holds the new or edited name.
            var gameplan = new DarkCheckedImageListBox.ListBoxItemWithImage(
                textbox_searchInstruments.Text.Trim(),
                mergedImage
            );

            // A new plan sits in slot 0; a renamed one in the selected slot. The list must not be
            // empty or RemoveAt throws.
            int at = isEditing ? Math.Max(0, listChecked_planner_gameplanList.SelectedIndex) : 0;
            listChecked_planner_gameplanList.Items.RemoveAt(at);
            listChecked_planner_gameplanList.Items.Insert(at, gameplan);

            // Selecting the rewritten slot keeps the sidebar pointing at the plan that was just
            // saved.
            listChecked_planner_gameplanList.SelectedIndex = at;
            listview_events.Enabled = true;
            toolstrip_planner_subHeader.Enabled = true;
            listChecked_planner_gameplanList.Enabled = true;
            MySettingsHelpers.Save();

            toolButton_gameplanSidebar_addGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.AddGameplan;
            toolButton_gameplanSidebar_editGameplan.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.EditGameplan;

            // Back in browse mode the textbox gets the full panel width and the "Search Gameplans"
            // placeholder, which textbox_searchInstruments_MouseDown clears on the first click.
            toolstrip_planner_searchGameplans.Visible = false;
            textbox_searchInstruments.Width = darkPanel2.Width;
            textbox_searchInstruments.Text = "Search Gameplans";

            toolButton_planner_saveGameplan.Visible = false;
            toolStripSeparator2.Visible = false;
            toolButton_gameplanSidebar_addGameplan.Enabled = true;
            toolButton_gameplanSidebar_editGameplan.Enabled = true;
            toolButton_gameplanSidebar_removeGameplan.Enabled = true;
            toolButton_planner_showGameplans.Enabled = true;

            toolButton_gameplanSidebar_addGameplan.Image = Action16.fxgp_res_plus_purple;
            toolButton_gameplanSidebar_editGameplan.Image = Action16.fxgp_edit_16;
            toolButton_gameplanSidebar_removeGameplan.Image = Action16.fxgp_res_remove_16;

            // Both flags are cleared last, so every step above still sees the mode that was active
            // when the click happened.
            isEditing = false;
            isAdding = false;
        }

        #region "Gameplan Events"

        private void listview_events_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHideSubHeaderButtons();
        }

        /// <summary>
        /// Remove needs any selection. The move buttons also need at least two events, because with
        /// one event there is nowhere to move; for example, 1 of 1 selected enables remove but
        /// neither move button.
        /// </summary>
        private void ShowHideSubHeaderButtons()
        {
            var anySel = listview_events.SelectedItems.Count > 0;
            var hasAtLeastTwo = listview_events.Items.Count > 1;

            toolButton_subHeader_removeEvent.Enabled = anySel;
            toolButton_subHeader_moveEventUp.Enabled = anySel && hasAtLeastTwo;
            toolButton_subHeader_moveEventDown.Enabled = anySel && hasAtLeastTwo;
        }

        private void listview_events_ColumnReordered(object sender, BetterListViewColumnReorderedEventArgs eventArgs)
        {
            SaveTradeColumnSettings();
        }

        private void listview_events_ColumnWidthChanged(object sender, BetterListViewColumnWidthChangedEventArgs eventArgs)
        {
            SaveTradeColumnSettings();
        }

        /// <summary>
        /// The layout of the events list is stored under Lists.TradeColumn.
        /// </summary>
        private void SaveTradeColumnSettings()
        {
            SaveColumnSettings(listview_events, (cols) =>
            {
                MySettings.CurrentSettings.GameplanSettings.Lists.TradeColumn = cols;
            });
        }

        /// <summary>
        /// Records each column's Name and Width in the order of the control's Columns collection,
        /// passes the list to saveTarget and then saves the settings. Because the save happens
        /// here, saveTarget only has to assign the list.
        /// </summary>
        private void SaveColumnSettings(BetterListView listView, Action<List<ColumnOrder>> saveTarget)
        {
            var orders = new List<ColumnOrder>();

            foreach (BetterListViewColumnHeader column in listView.Columns)
            {
                orders.Add(new ColumnOrder { Name = column.Name, Width = column.Width });
            }

            saveTarget(orders);
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// Only the first entry of SortList is stored; with no active sort the settings fall back
        /// to column 0, ascending. The values go into the AccountListSort settings.
        /// </summary>
        private void listview_events_ColumnClicked(object sender, BetterListViewColumnClickedEventArgs eventArgs)
        {
            BetterListView myListview = sender as BetterListView;
            if (myListview != null && myListview.SortList.Count > 0)
            {
                BetterListViewSortInfo sortInfo = myListview.SortList[0];
                MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortColumn = sortInfo.ColumnIndex;
                MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortAscending = sortInfo.OrderAscending;
            }
            else
            {
                MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortColumn = 0;
                MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortAscending = true;
            }

            MySettingsHelpers.Save();
        }

        /// <summary>
        /// Clears the placeholder on click: "Name your Gameplan" in add mode and "Search Gameplans"
        /// otherwise. Text the user typed is kept unless it exactly matches the placeholder.
        /// </summary>
        private void textbox_searchInstruments_MouseDown(object sender, MouseEventArgs e)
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
        /// Asks for confirmation with a message for one event or for several; on Yes each selected
        /// event is removed through RemoveEventAndReorder, then the view is rebuilt and settings
        /// saved. The status label is updated even when the user answers No.
        /// </summary>
        private void toolButton_subHeader_removeEvent_Click(object sender, EventArgs e)
        {
            if (listview_events.SelectedItems.Count == 0) return;

            // single vs multi-select messaging
            string messageText;

            if (listview_events.SelectedItems.Count == 1)
            {
                // grab the one selected OrderDetail
                var selectedDetail = (OrderDetail)((BetterListViewItem)listview_events.SelectedItems[0]).Tag;
                messageText = "Are you sure you want to remove this event?\n\n" + SelectedGameplan.Name;

                if (DarkMessageBox.ShowWarning(this, messageText, "", DarkDialogButton.YesNo) == DialogResult.Yes)
                {
                    // remove the gameplan event from Gameplan object
                    RemoveEventAndReorder(SelectedGameplan, selectedDetail);
                    uiUpdateTradeList();
                    MySettingsHelpers.Save();
                }

                // This branch always writes the singular "event", whatever the count.
                label_statusbar_logsListStatus.Text = string.Format("{0} event", SelectedGameplan.Events.Count);
            }
            else
            {
                // capture count before iteration
                int totalItems = listview_events.SelectedItems.Count;
                messageText = string.Format("Are you sure you want to remove these {0} events?\n\n{1}",
                    totalItems, SelectedGameplan.Name);

                if (DarkMessageBox.ShowWarning(this, messageText, "", DarkDialogButton.YesNo) == DialogResult.Yes)
                {
                    // remove events from Gameplan object
                    foreach (BetterListViewItem item in listview_events.SelectedItems)
                    {
                        var detailToRemove = (OrderDetail)item.Tag;
                        RemoveEventAndReorder(SelectedGameplan, detailToRemove);
                    }

                    uiUpdateTradeList();
                    MySettingsHelpers.Save();
                }

                // safe status update
                label_statusbar_logsListStatus.Text = string.Format("{0} events", SelectedGameplan.Events.Count);
            }
        }



        /// <summary>
        /// Removes the first event equal to toRemove, then renumbers the rest from 1; for example,
        /// sequences 1,2,3,4 with the second removed become 1,2,3. A null plan, null event list or
        /// null target changes nothing.
        /// </summary>
        private void RemoveEventAndReorder(Gameplan gameplan, OrderDetail toRemove)
        {
            if (gameplan?.Events == null || toRemove == null)
                return;

            gameplan.Events.Remove(toRemove);

            // fix sequence on remaining items
            for (int i = 0; i < gameplan.Events.Count; i++)
            {
                gameplan.Events[i].Sequence = i + 1;
            }
        }




        /// <summary>
        /// Moves each target one step up or down so that a selected block moves as a unit. For
        /// moveUp on A,B,C,D with targets B and C, B swaps with A to give B,A,C,D, then C swaps
        /// with A to give B,C,A,D. With targets A and B, A is already at the top and B stays below
        /// it. Down works the same way from the bottom.
        /// </summary>
        private void MoveEvents(Gameplan gameplan, IEnumerable<OrderDetail> targets, bool moveUp)
        {
            if (gameplan?.Events == null || targets == null)
                return;

            var list = gameplan.Events;
            // The selection arrives as a lazy query over the view items, so it is turned into a
            // list once; ordering and Contains then work on a fixed set.
            var theseToMove = targets.ToList();

            if (moveUp)
            {
                // process from top to bottom
                foreach (var item in theseToMove.OrderBy(t => list.IndexOf(t)))
                {
                    int idx = list.IndexOf(item);
                    // A selected event that is stuck at the top holds the ones below it in place.
                    if (idx > 0 && !theseToMove.Contains(list[idx - 1]))
                    {
                        var above = list[idx - 1];
                        list[idx - 1] = item;
                        list[idx] = above;
                    }
                }
            }
            else
            {
                // process from bottom to top
                foreach (var item in theseToMove.OrderByDescending(t => list.IndexOf(t)))
                {
                    int idx = list.IndexOf(item);
                    if (idx < list.Count - 1 && !theseToMove.Contains(list[idx + 1]))
                    {
                        var below = list[idx + 1];
                        list[idx + 1] = item;
                        list[idx] = below;
                    }
                }
            }

            // finally, renumber
            for (int i = 0; i < list.Count; i++)
            {
                // Renumbering after all swaps makes Sequence match each event's 1-based position
                // in the list.
                list[i].Sequence = i + 1;
            }
        }


        /// <summary>
        /// Maps each selected row to its OrderDetail through Tag; the query is only run inside
        /// MoveEvents.
        /// </summary>
        private void MoveMyEvents(bool moveUp)
        {
            var selected = listview_events.SelectedItems
                               .Cast<BetterListViewItem>()
                               .Select(item => (OrderDetail)item.Tag);

            // hand off to the pure-model helper
            MoveEvents(SelectedGameplan, selected, moveUp);
        }



        /// <summary>
        /// Selection is recorded by Id before the move, so event Ids must be unique within the
        /// plan, or extra rows will be selected afterwards. Settings are saved after the view has
        /// been rebuilt.
        /// </summary>
        private void toolButton_subHeader_moveEventUp_Click(object sender, EventArgs e)
        {
            // capture view-level IDs
            var selectedIds = listview_events.SelectedItems
                                  .Cast<BetterListViewItem>()
                                  .Select(i => ((OrderDetail)i.Tag).Id)
                                  .ToList();

            // do the swap
            MoveMyEvents(moveUp: true);

            // rebind the UI
            uiUpdateTradeList();

            // restore selection by ID to the new items
            foreach (BetterListViewItem item in listview_events.Items)
            {
                var od = (OrderDetail)item.Tag;
                if (selectedIds.Contains(od.Id))
                {
                    item.Selected = true;
                }
            }

            MySettingsHelpers.Save();
        }



        /// <summary>
        /// Mirrors the move-up handler with moveUp false, so the selected block moves one step
        /// toward the end of the list.
        /// </summary>
        private void toolButton_subHeader_moveEventDown_Click(object sender, EventArgs e)
        {
            // capture view-level IDs
            var selectedIds = listview_events.SelectedItems
                                  .Cast<BetterListViewItem>()
                                  .Select(i => ((OrderDetail)i.Tag).Id)
                                  .ToList();

            // do the swap
            MoveMyEvents(moveUp: false);

            // rebind the UI
            uiUpdateTradeList();

            // restore selection by ID to the new items
            foreach (BetterListViewItem item in listview_events.Items)
            {
                var od = (OrderDetail)item.Tag;
                if (selectedIds.Contains(od.Id))
                {
                    item.Selected = true;
                }
            }

            MySettingsHelpers.Save();
        }


        #region "menu: right-click send"

        /// <summary>
        /// Sets the menu for three states: with a selection all six items are enabled and show
        /// counts; with an empty list all are disabled and show "Nothing to ..."; with events but
        /// no selection only the "all" items are enabled. For example, 5 events with 2 selected
        /// show "Stage 2 Selected" and "Stage All 5".
        /// </summary>
        private void menu_push_Opening(object sender, CancelEventArgs e)
        {
            if (listview_events.SelectedItems.Count > 0)
            {
                menuItem_push_selectedStage.Enabled = true;
                menuItem_push_allStage.Enabled = true;
                menuItem_push_selectedExecute.Enabled = true;
                menuItem_push_allExecute.Enabled = true;
                menuItem_push_selectedExport.Enabled = true;
                menuItem_push_allExport.Enabled = true;

                menuItem_push_selectedStage.Text = string.Format("Stage {0} Selected", listview_events.SelectedItems.Count);
                menuItem_push_selectedExport.Text = string.Format("Export {0} Selected", listview_events.SelectedItems.Count);
                menuItem_push_selectedExecute.Text = string.Format("Execute {0} Selected", listview_events.SelectedItems.Count);
                menuItem_push_allStage.Text = string.Format("Stage All {0}", listview_events.Items.Count);
                menuItem_push_allExport.Text = string.Format("Export All {0}", listview_events.Items.Count);
                menuItem_push_allExecute.Text = string.Format("Execute All {0}", listview_events.Items.Count);
            }
            else
            {
                if (listview_events.Items.Count == 0)
                {
                    menuItem_push_selectedStage.Enabled = false;
                    menuItem_push_allStage.Enabled = false;
                    menuItem_push_selectedExport.Enabled = false;
                    menuItem_push_allExport.Enabled = false;
                    menuItem_push_selectedExecute.Enabled = false;
                    menuItem_push_allExecute.Enabled = false;

                    menuItem_push_selectedStage.Text = "Nothing to Stage";
                    menuItem_push_selectedExport.Text = "Nothing to Export";
                    menuItem_push_allStage.Text = "Nothing to Stage";
                    menuItem_push_allExport.Text = "Nothing to Export";
                    menuItem_push_selectedExecute.Text = "Nothing to Execute";
                    menuItem_push_allExecute.Text = "Nothing to Execute";
                }
                else
                {
                    menuItem_push_allStage.Enabled = true;
                    menuItem_push_allExport.Enabled = true;
                    menuItem_push_allExecute.Enabled = true;
                    menuItem_push_selectedStage.Enabled = false;
                    menuItem_push_selectedExport.Enabled = false;
                    menuItem_push_selectedExecute.Enabled = false;


                    menuItem_push_selectedStage.Text = "Nothing Selected";
                    menuItem_push_selectedExport.Text = "Nothing Selected";
                    menuItem_push_selectedExecute.Text = "Nothing Selected";
                    menuItem_push_allStage.Text = string.Format("Stage All {0}", listview_events.Items.Count);
                    menuItem_push_allExport.Text = string.Format("Export All {0}", listview_events.Items.Count);
                    menuItem_push_allExecute.Text = string.Format("Execute All {0}", listview_events.Items.Count);
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Both financial panels follow the button's checked state; the form is widened to 1030
        /// pixels when they are shown and keeps its width when they are hidden.
        /// </summary>
        private void toolButton_header_showFinancials_Click(object sender, EventArgs e)
        {
            panel_planner_financialAllAccounts.Visible = toolButton_header_showFinancials.Checked;
            panel_planner_financialAccount.Visible = toolButton_header_showFinancials.Checked;

            if (toolButton_header_showFinancials.Checked)
            {
                this.Width = 1030;
            }
        }

        /// <summary>
        /// Clear all is enabled only when the events list has items.
        /// </summary>
        private void menu_more_Opening(object sender, CancelEventArgs e)
        {
            if (listview_events.Items.Count == 0)
            {
                menu_more_clearAllEvents.Enabled = false;
                return;
            }
            menu_more_clearAllEvents.Enabled = true;
        }

        /// <summary>
        /// On Yes, clears the model list and the view items directly instead of rebuilding the
        /// view, sets the status text to zero and saves.
        /// </summary>
        private void menu_more_clearAllEvents_Click(object sender, EventArgs e)
        {
            if (DarkMessageBox.ShowQuestion(this, "Are you sure you want to clear all events?", MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.Yes)
            {
                SelectedGameplan.Events.Clear();
                listview_events.Items.Clear();
                label_statusbar_logsListStatus.Text = "0 Events";
                MySettingsHelpers.Save();
            }
        }

        /// <summary>
        /// Finds the plan whose name exactly matches the selected sidebar text (case-sensitive),
        /// marks it as Manual and resets its stored icon to the blue gameplan image. The overlay
        /// choice and base image for the rebuilt item come from SelectedGameplan, while the item
        /// text comes from matchingGameplan.
        /// </summary>
        private void toolButton_gameplanSidebar_captureSignal_Click(object sender, EventArgs e)
        {
            var selectedItem = listChecked_planner_gameplanList.SelectedItem;
            if (selectedItem == null)
            {
                return;
            }

            string selectedName = selectedItem.ToString();
            Gameplan matchingGameplan = MySettings.CurrentSettings.GameplanSettings.Gameplans.FirstOrDefault(g => g.Name == selectedName);
            if (matchingGameplan == null)
            {
                return;
            }

            matchingGameplan.Source = GameplanSource.Manual;
            matchingGameplan.Image = ImageHelper.ImageToByteArray(App16.fxgp_res_gameplan_blue_16, ImageFormat.Png);

            Image mergedImage;
            if (SelectedGameplan.Events.Count > 0)
            {
                mergedImage = ImageHelper.MergeImagesWithFullUnderlay(
                    ImageHelper.ByteArrayToImage(SelectedGameplan.Image),
                    App16.fxgp_res_timer_gray,
                    45,
                    16,
                    16
                );
            }
            else
            {
                mergedImage = ImageHelper.MergeImagesWithFullUnderlay(
                    ImageHelper.ByteArrayToImage(SelectedGameplan.Image),
                    null,
                    45,
                    16,
                    16
                );
            }

            var gameplan = new DarkCheckedImageListBox.ListBoxItemWithImage(
                matchingGameplan.Name,
                mergedImage
            );

            // A selected item exists at this point, so idx is 0 or greater; replacing the item at
            // the same position keeps the sidebar order.
            var idx = listChecked_planner_gameplanList.SelectedIndex;
            listChecked_planner_gameplanList.Items.RemoveAt(idx);
            listChecked_planner_gameplanList.Items.Insert(idx, gameplan);

            listChecked_planner_gameplanList.SelectedIndex = idx;
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// The space for the plan name changes when the splitter moves, so the shortened alias is
        /// computed again for the current name.
        /// </summary>
        private void split_planner_gameplanDetails_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (SelectedGameplan != null)
            {
                SetTruncatedGameplanAlias(SelectedGameplan.Name);
            }
        }

        // remembers the name of the menu item that owns the opening context menu
        private void menu_sendEvents_Opening(object sender, CancelEventArgs e)
        {
            var strip = sender as ContextMenuStrip;
            if (strip != null)
            {
                var ownerItem = strip.OwnerItem as ToolStripMenuItem;
                if (ownerItem != null)
                {
                    // The owner's Name is stored in the menu's Tag; if the menu was not opened
                    // from a ToolStripMenuItem, Tag keeps its previous value.
                    menu_sendEvents.Tag = ownerItem.Name;
                }
            }
        }

    }
}
