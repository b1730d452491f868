/*
 * Builds and refreshes the trade context menus and toolbar buttons of the main window, runs the
 * close and reduce actions those menus trigger, reloads the language dropdown and switches the
 * order panel in and out of edit mode. Menu items carry an OrderAction in their Tag. NewItem_Click
 * reads it back from the sender, which may be a menu item, a split button or a list view row. It
 * then picks the target orders, runs the reduce warning, gives each target its own OrderAction and
 * sends them all through Operations.ExecuteOmniActionsAsync while the UI is locked. Edit mode is
 * detected from the edit button's text, which SetTerminalEditState sets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using BriveBex.OrderWarnings;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Helpers.Language;
using PelsaTec.Interop.Logging;
using PelsaTec.Languages;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Themes;
using go.ui.Controls;
using go.ui.Forms;
using go.ui.Renderers;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System.Net.Http;
using ComponentOwl.BetterListView;
using Markdig;
using PelsaTec.Oracle.Interop;
using System.Security.Cryptography;

namespace PelsaTec
{
    public partial class FormMain : DarkForm
    {
        /// <summary>
        /// Every flag starts true, and all three become false when nothing is selected, so each
        /// ends up meaning "at least one order is selected". With 0 selected, take profit, stop
        /// loss, Modify and AI summary are disabled.
        /// </summary>
        private void UpdateMainTradeMenu()
        {
            bool flag = true;
            bool flag2 = true;
            bool flag3 = true;
            if (ReturnSelectedOrders().Count == 0)
            {
                flag2 = false;
                flag = false;
                flag3 = false;
            }
            else
            {
                flag2 = true;
                flag3 = true;
            }

            menu_mainTrade_takeProfit.Enabled = flag2;
            menu_mainTrade_stopLoss.Enabled = flag2;
            contextmenu_MainTrade_Modify.Enabled = flag;
            toolstrip_trades_aiSummary.Enabled = flag3;
            toolstrip_trades_MainEdit.Enabled = true;
            // Reduce is enabled only when every selected list item is an open trade.
            // Enumerable.All returns true on an empty collection, so with nothing selected Reduce
            // stays enabled.
            bool flag4 = SelectedTradeListItems.All(o => o.OrderTypeGroup == OrderEnums.OrderTypeGroup.OpenTrades);
            toolstrip_trades_MainReduce.Enabled = flag4;
            // Exit and Edit are enabled whatever the selection is.
            toolstrip_trades_MainExitTrade.Enabled = true;
            toolstrip_trades_MainEdit.Enabled = true;
            // The send-events menu is rebuilt from scratch on each call so entries don't pile up.
            // It gets one entry per enabled OandaV20 account, with the account object in Tag for
            // BrokerAccountMenuSelect2 to read.
            menu_sendEvents.Items.Clear();
            foreach (BrokerAccount brokerAccount in MyBrokers.CurrentBrokers.FindAll((BrokerAccount x) => x.Enabled && x.Broker.ProviderType == ProviderType.OandaV20))
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(brokerAccount.Alias ?? "");
                toolStripMenuItem.CheckOnClick = false;
                toolStripMenuItem.Checked = false;
                toolStripMenuItem.Image = PelsaTec.Helpers.ImageHelper.ByteArrayToImage(brokerAccount.Image);
                toolStripMenuItem.Tag = brokerAccount;
                toolStripMenuItem.Click += BrokerAccountMenuSelect2;
                toolStripMenuItem.Text = brokerAccount.Alias;
                toolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolStripMenuItem.AutoSize = true;
                toolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
                toolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
                toolStripMenuItem.ImageTransparentColor = Color.Magenta;
                toolStripMenuItem.Font = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975;
                menu_sendEvents.Items.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Fills the Close submenu from the current selection. Each item's Tag holds the
        /// OrderAction that NewItem_Click or another handler will act on.
        /// </summary>
        private void PopulateCloseMenu()
        {
            ObservableCollection<OrderDetail> SelectedList = ReturnSelectedOrders();
            contextmenu_Close_Selected.Enabled = true;
            // The label depends on the count. One order gives Close plus that order's type name,
            // several give the "close each" label, and none disables the item and returns early.
            // The other Close items then keep the text and tags they had from the previous call.
            if (SelectedList.Count == 1)
            {
                contextmenu_Close_Selected.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Close + " " + PelsaTec.Oracle.Helpers.OrderHelper.OrderTypeToString(SelectedList[0].OrderType, 0, true);
            }
            else if (SelectedList.Count > 1)
            {
                contextmenu_Close_Selected.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseEach;
            }
            else
            {
                contextmenu_Close_Selected.Enabled = false;
                return;
            }
            // Gatekeep None acts at once on the target group. Here that is All, meaning the
            // selected list items. PercentReduction 100 closes the whole volume.
            contextmenu_Close_Selected.Tag = new OrderAction
            {
                Activity = OrderActionEnums.Activity.Close,
                OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.Trades),
                TargetGroup = new OrderActionEnums.TargetGroup?(OrderActionEnums.TargetGroup.All),
                Gatekeep = OrderActionEnums.Gatekeep.None,
                PercentReduction = 100
            };
            // The Dialog gatekeep makes NewItem_Click ask ShowReduceDialog which orders to act on,
            // instead of using a target group.
            contextmenu_Close_Dialog.Tag = new OrderAction
            {
                Gatekeep = OrderActionEnums.Gatekeep.Dialog,
                Activity = OrderActionEnums.Activity.Close,
                PercentReduction = 100
            };
            toolstrip_trades_MainExitTrade.Tag = new OrderAction
            {
                Gatekeep = OrderActionEnums.Gatekeep.Dialog,
                Activity = OrderActionEnums.Activity.Close,
                PercentReduction = 100
            };
            // These three actions differ only by group: the MainTerminated target group, the
            // Orders type group and the MainActive target group. NewItem_Click's switch only
            // handles the All and SpecifiedTrade target groups. An action whose target group
            // matches neither case and has no Dialog gatekeep leaves its target list empty.
            OrderAction tag = new OrderAction
            {
                TargetGroup = new OrderActionEnums.TargetGroup?(OrderActionEnums.TargetGroup.MainTerminated),
                Gatekeep = OrderActionEnums.Gatekeep.None,
                Activity = OrderActionEnums.Activity.Close,
                PercentReduction = 100
            };
            OrderAction tag2 = new OrderAction
            {
                OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.Orders),
                Activity = OrderActionEnums.Activity.Close,
                PercentReduction = 100
            };
            OrderAction tag3 = new OrderAction
            {
                TargetGroup = new OrderActionEnums.TargetGroup?(OrderActionEnums.TargetGroup.MainActive),
                Activity = OrderActionEnums.Activity.Close,
                PercentReduction = 100
            };
            // The account alias comes from the first selected order only, even when the selection
            // spans several accounts. This line runs only after the count check above, so
            // SelectedList[0] exists.
            contextmenu_Close_InProfit.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseProfit + " (" + MyBrokers.CurrentBrokers.Find(x => x.Id == SelectedList[0].BrokerAccountId).Alias + ")";
            contextmenu_Close_InProfit.Tag = tag;
            contextmenu_Close_PendingOrders.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ClosePending + " (" + MyBrokers.CurrentBrokers.Find(x => x.Id == SelectedList[0].BrokerAccountId).Alias + ")";
            contextmenu_Close_PendingOrders.Tag = tag2;
            contextmenu_Close_ActiveTrades.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseActive + "! (" + MyBrokers.CurrentBrokers.Find(x => x.Id == SelectedList[0].BrokerAccountId).Alias + ")";
            contextmenu_Close_ActiveTrades.Tag = tag3;
            // Holds the direction label plus the instrument text as a key. This keeps one submenu
            // entry per direction and instrument. For example, two long and one short trade on the
            // same pair give two entries. The key has no account in it, so the first account seen
            // wins when two accounts hold the same position.
            List<string> list = new List<string>();
            contextmenu_Close_Position.DropDownItems.Clear();
            foreach (BrokerAccount brokerAccount in MyBrokers.CurrentBrokers.FindAll((BrokerAccount x) => x.Enabled))
            {
                // Stop loss, take profit and trailing stop orders are left out, so protective
                // orders never add position entries of their own.
                foreach (OrderDetail orderDetail in brokerAccount.Orders.FindAll((OrderDetail x) => x.OrderType != OrderEnums.OrderType.STOP_LOSS && x.OrderType != OrderEnums.OrderType.TAKE_PROFIT && x.OrderType != OrderEnums.OrderType.TRAILING_STOP_LOSS))
                {
                    // Orders without a display name are skipped, because the label, the icon and
                    // the later match in NewItem_Click all use it.
                    if (orderDetail.Instrument?.displayName == null) continue;
                    string text = "";
                    // Direction comes from the sign of VolumeSize. A volume of exactly zero is
                    // labelled long.
                    if (orderDetail.VolumeSize < 0m)
                    {
                        text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ShortPosition;
                    }
                    else
                    {
                        text = MyLanguage.CurrentLanguage.GeneralMarketLabels.LongPosition;
                    }
                    if (!list.Contains(text + orderDetail.Instrument?.ToString()))
                    {
                        list.Add(text + orderDetail.Instrument?.ToString());
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(string.Concat(new string[]
                        {
                            text,
                            " ",
                            orderDetail.Instrument.displayName,
                            " (",
                            MyBrokers.CurrentBrokers.Find(x => x.Id == orderDetail.BrokerAccountId).Alias,
                            ")"
                        }));

                        toolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        toolStripMenuItem.AutoSize = true;
                        toolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
                        toolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
                        toolStripMenuItem.ImageTransparentColor = Color.Magenta;
                        toolStripMenuItem.Font = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975;
                        toolStripMenuItem.Image = CurrencyImageHelper.GetCurrencyImage(orderDetail.Instrument.displayName, 16);
                        // The specified action records the pair, the localized direction label and
                        // the account ID. NewItem_Click uses these three to find the matching
                        // orders again when the entry is clicked.
                        OrderSpecifiedAction orderSpecifiedAction = new OrderSpecifiedAction();
                        orderSpecifiedAction.SpecifiedPair = orderDetail.Instrument.displayName;
                        orderSpecifiedAction.SpecifiedPosition = text;
                        orderSpecifiedAction.SpecifiedAccount = brokerAccount.Id;
                        OrderAction orderAction = new OrderAction
                        {
                            OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.All),
                            TargetGroup = new OrderActionEnums.TargetGroup?(OrderActionEnums.TargetGroup.SpecifiedTrade),
                            Activity = OrderActionEnums.Activity.Close,
                            Gatekeep = OrderActionEnums.Gatekeep.None,
                            SpecifiedAction = orderSpecifiedAction,
                            PercentReduction = 100
                        };
                        toolStripMenuItem.Tag = orderAction;
                        toolStripMenuItem.Click += NewItem_Click;
                        contextmenu_Close_Position.DropDownItems.Add(toolStripMenuItem);
                    }
                }
            }
        }

        /// <summary>
        /// Returns seven items in a fixed order: 25%, 50%, 75%, a separator, 100%, a separator and
        /// "other amount". Each item gets its own copy of reduceOptions with its percentage. The
        /// other-amount item passes 0, which CreateMenuItem turns into a dialog prompt.
        /// </summary>
        private ToolStripItem[] PopulatePercentagesToMenu(OrderAction reduceOptions)
        {
            ToolStripMenuItem item = this.CreateMenuItem(MyLanguage.CurrentLanguage.WindowHome.By + " 25%", reduceOptions, 25);
            ToolStripMenuItem item2 = this.CreateMenuItem(MyLanguage.CurrentLanguage.WindowHome.By + " 50%", reduceOptions, 50);
            ToolStripMenuItem item3 = this.CreateMenuItem(MyLanguage.CurrentLanguage.WindowHome.By + " 75%", reduceOptions, 75);
            ToolStripItem item4 = this.CreateSeparator();
            ToolStripMenuItem item5 = this.CreateMenuItem(MyLanguage.CurrentLanguage.WindowHome.By + " 100%", reduceOptions, 100);
            ToolStripItem item6 = this.CreateSeparator();
            ToolStripMenuItem item7 = this.CreateMenuItem(MyLanguage.CurrentLanguage.WindowHome.OtherAmount, reduceOptions, 0);
            return new ToolStripItem[]
            {
                item,
                item2,
                item3,
                item4,
                item5,
                item6,
                item7
            };
        }
        /// <summary>
        /// A new OrderAction is built for each item, so setting one item's percentage never changes
        /// the others. Only the group, activity, target group and specified action are taken from
        /// reduceOptions. Gatekeep is not copied.
        /// </summary>
        private ToolStripMenuItem CreateMenuItem(string text, OrderAction reduceOptions, decimal percentReduction)
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(text);
            toolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolStripMenuItem.AutoSize = true;
            toolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
            toolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
            toolStripMenuItem.ImageTransparentColor = Color.Magenta;
            toolStripMenuItem.Font = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975;
            OrderAction orderAction = new OrderAction();
            orderAction.OrderTypeGroup = reduceOptions.OrderTypeGroup;
            orderAction.Activity = reduceOptions.Activity;
            orderAction.TargetGroup = reduceOptions.TargetGroup;
            orderAction.PercentReduction = percentReduction;
            orderAction.SpecifiedAction = reduceOptions.SpecifiedAction;
            // Zero stands for "other amount", so the user picks the amount in the reduce dialog.
            // Any other percentage leaves Gatekeep at its default value.
            if (percentReduction == 0m)
            {
                orderAction.Gatekeep = OrderActionEnums.Gatekeep.Dialog;
            }
            toolStripMenuItem.Tag = orderAction;
            toolStripMenuItem.Click += NewItem_Click;
            return toolStripMenuItem;
        }
        /// <summary>
        /// Separator themed with the same colours as the menu items, with a 1px bottom margin.
        /// </summary>
        private ToolStripItem CreateSeparator()
        {
            return new ToolStripSeparator
            {
                BackColor = Color.FromArgb(60, 63, 65),
                ForeColor = Color.FromArgb(220, 220, 220),
                Margin = new Padding(0, 0, 0, 1),
                Size = new Size(171, 6)
            };
        }
        /// <summary>
        /// Shared click handler for close and reduce actions. Being async void, it runs up to the
        /// first await and hands control back to the message loop while orders are sent.
        /// </summary>
        private async void NewItem_Click(object sender, EventArgs e)
        {
            OrderAction orderAction;
            BetterListViewItem item1 = null;
            List<OrderDetail> list = new List<OrderDetail>();
            List<OrderDetail> targetOrders = new List<OrderDetail>();
            List<OrderDetail> selectedItemOrders = new List<OrderDetail>();
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                orderAction = (OrderAction)item.Tag;
            }
            else
            {
                // A split button click always goes through the dialog on the Trades group,
                // whatever Gatekeep and OrderTypeGroup are in its Tag.
                ToolStripSplitButton splitButton = sender as ToolStripSplitButton;
                if (splitButton != null)
                {
                    orderAction = (OrderAction)splitButton.Tag;
                    orderAction.OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.Trades);
                    orderAction.Gatekeep = OrderActionEnums.Gatekeep.Dialog;
                }
                else
                {
                    BetterListViewItem betterListView;
                    betterListView = sender as BetterListViewItem;
                    if (betterListView != null)
                    {
                        // The action comes from the OrderDetail in the row's Tag. The row is kept
                        // so its check state can be flipped back if the warning step refuses.
                        item1 = betterListView;
                        OrderDetail orderDetail = item1.Tag as OrderDetail;
                        orderAction = orderDetail.OrderAction;
                    }
                    else
                    {
                        // Any other kind of sender is ignored.
                        return;
                    }
                }
            }

            if (orderAction.Gatekeep == OrderActionEnums.Gatekeep.Dialog)
            {
                // The dialog gets the selected list items and returns the orders to act on. An
                // empty result ends the handler without sending anything.
                targetOrders = ShowReduceDialog(SelectedTradeListItems, orderAction);
                if (targetOrders.Count == 0)
                {
                    return;
                }
            }
            else if (orderAction.TargetGroup != null)
            {
                // All takes every selected list item. SpecifiedTrade searches the stored account
                // for orders on the stored pair with the matching volume sign. Other values, or a
                // null target group without a dialog, leave targetOrders empty.
                switch (orderAction.TargetGroup.GetValueOrDefault())
                {
                    case OrderActionEnums.TargetGroup.All:
                        targetOrders = SelectedTradeListItems.ToList<OrderDetail>();
                        break;
                    case OrderActionEnums.TargetGroup.SpecifiedTrade:
                        {
                            // The account is looked up again by the ID stored when the menu was
                            // built, so its Orders list reflects the latest sync.
                            BrokerAccount brokerAccount = OperationHelpers.BrokerAccountFromID(orderAction.SpecifiedAction.SpecifiedAccount);
                            // Positions are matched by the label PopulateCloseMenu stored, in the
                            // current language; the other label takes only negative volumes.
                            if (orderAction.SpecifiedAction.SpecifiedPosition == MyLanguage.CurrentLanguage.GeneralMarketLabels.LongPosition)
                            {
                                targetOrders = brokerAccount.Orders.FindAll((OrderDetail x) => x.BrokerAccountId == brokerAccount.Id && x.Instrument.displayName == orderAction.SpecifiedAction.SpecifiedPair && x.VolumeSize > 0m);
                            }
                            else
                            {
                                targetOrders = brokerAccount.Orders.FindAll((OrderDetail x) => x.BrokerAccountId == brokerAccount.Id && x.Instrument.displayName == orderAction.SpecifiedAction.SpecifiedPair && x.VolumeSize < 0m);
                            }
                            break;
                        }
                }
            }

            if (targetOrders.Count > 1)
            {
                _ = MyLanguage.CurrentLanguage.WindowHome.ReduceSelectedOrders;
            }
            else
            {
                _ = MyLanguage.CurrentLanguage.WindowHome.ReduceSelectedOrder;
            }

            string result = string.Empty;
            // When the warning returns false, its message is shown as an error, the originating
            // row's check state is inverted and nothing is sent.
            if (!OrderWarnings.OrderReduceUserWarning(this, targetOrders, out result))
            {
                ExecuteTradeAsyncResponseTimer(result, MyLogger.LogActionType.Error);

                if (item1 != null)
                {
                    item1.Checked = !item1.Checked;
                }
                return;
            }

            // Each target gets its own OrderAction, because the group sent can differ per order
            // while activity, gatekeep, target group and percentage are shared.
            foreach (OrderDetail orderDetail2 in targetOrders)
            {
                OrderAction orderAction2 = new OrderAction();
                decimal percentReduction = orderAction.PercentReduction;
                decimal volumeSize = orderDetail2.VolumeSize;

                orderAction2.Activity = orderAction.Activity;
                orderAction2.Gatekeep = orderAction.Gatekeep;
                orderAction2.TargetGroup = orderAction.TargetGroup;
                orderAction2.PercentReduction = percentReduction;
                // Open trades and their stops are sent as the Stops group. The synced orders leave
                // their group unset, which is the same value: pending orders and position-wide
                // actions (All) go on to the branches below.
                if ((orderDetail2.OrderTypeGroup == OrderEnums.OrderTypeGroup.OpenTrades || orderDetail2.OrderTypeGroup == OrderEnums.OrderTypeGroup.Stops)
                    && orderAction.OrderTypeGroup != OrderEnums.OrderTypeGroup.All && !OperationHelpers.isPendingOrder(orderDetail2.OrderType))
                {
                    orderAction2.OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.Stops);
                }
                else
                {
                    // An explicit All on the action stays All. Otherwise pending orders are sent
                    // as Orders and everything else as Trades. For example, a limit order reached
                    // through a Trades action goes out as Orders.
                    OrderEnums.OrderTypeGroup? orderTypeGroup = orderAction.OrderTypeGroup;
                    OrderEnums.OrderTypeGroup orderTypeGroup2 = OrderEnums.OrderTypeGroup.All;
                    // The null check makes a missing group on the action count as "not All" rather
                    // than as the enum's default value.
                    if (orderTypeGroup.GetValueOrDefault() == orderTypeGroup2 && orderTypeGroup != null)
                    {
                        orderAction2.OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.All);
                    }
                    else if (OperationHelpers.isPendingOrder(orderDetail2.OrderType))
                    {
                        orderAction2.OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.Orders);
                    }
                    else
                    {
                        orderAction2.OrderTypeGroup = new OrderEnums.OrderTypeGroup?(OrderEnums.OrderTypeGroup.Trades);
                    }
                }
                // A staged signal is no broker order: it keeps its own group, by which the
                // execution layer removes it locally. A position row (Positions view) keeps its
                // group too and is closed as a position.
                if (orderDetail2.OrderTypeGroup == OrderEnums.OrderTypeGroup.StagedSignal || orderDetail2.OrderTypeGroup == OrderEnums.OrderTypeGroup.StagedSignalOrphaned || orderDetail2.OrderTypeGroup == OrderEnums.OrderTypeGroup.Position)
                    orderAction2.OrderTypeGroup = orderDetail2.OrderTypeGroup;
                // VolumeReduction is copied too, so an amount entered in the dialog reaches each
                // order. SpecifiedAction is not copied.
                orderAction2.VolumeReduction = orderAction.VolumeReduction;
                orderDetail2.OrderAction = orderAction2;
            }
            // TP and SL panels are disabled and the wait cursor is shown before the await, so they
            // can't be changed while the batch is being sent.
            UiLockedDown(true);
            list = await Operations.ExecuteOmniActionsAsync(targetOrders);
            // Only a non-empty response list is passed to HandleReduceOrderResponse. Any results
            // it returns are shown as errors.
            if (list.Count > 0)
            {
                List<OrderResponseHelper.OrderResultInfo> list2 = OrderResponseHelper.HandleReduceOrderResponse(list);
                if (list2.Count > 0)
                {
                    ExecuteTradeAsyncResponseTimer(list2, MyLogger.LogActionType.Error);
                }
            }
            // The trade list is refreshed before unlocking. Settings and broker accounts are then
            // saved so the changed order state is persisted.
            uiUpdateTradeList(false);
            UiLockedDown(false);
            MySettingsHelpers.Save();
            MyBrokerHelper.SaveBrokerAccounts(MyBrokers.CurrentBrokers);
        }

        /// <summary>
        /// Locks or unlocks only the take profit and stop loss panels plus the wait cursor. Other
        /// controls keep their state.
        /// </summary>
        private void UiLockedDown(bool isLocked)
        {
            panel_orders_TP.Enabled = !isLocked;
            panel_orders_SL.Enabled = !isLocked;
            this.UseWaitCursor = isLocked;
        }

        private void ManageBrokers_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog with only the sixth boolean argument set to true.
            this.ShowSettingsDialog(null, false, false, false, false, true, false, false);
        }
        /// <summary>
        /// The dropdown is cleared and rebuilt from the language files on disk on each call. Each
        /// file adds one item, sorted by the displayed country name.
        /// </summary>
        public void ReloadLanguageDropdown()
        {
            toolstrip_OrderMain_Language.DropDownItems.Clear();
            // Files are matched by the fxgp-lang.*.json pattern in the Assets\Languages folder
            // under the application path.
            string[] files = System.IO.Directory.GetFiles(System.IO.Path.Combine(PelsaTec.Interop.Helpers.MyCommonPaths.CurrentAppPath(), "Assets\\Languages"), "fxgp-lang.*.json");
            List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();

            foreach (string path in files)
            {
                string fileName = Path.GetFileNameWithoutExtension(path);
                string[] split = fileName.Split('.');
                // The code is the second dot-separated part of the name. For example,
                // fxgp-lang.de.json becomes fxgp-lang.de without its extension, and that splits to
                // "de". The file pattern guarantees a dot after the prefix, so index 1 exists.
                string name = split[1];
                string countryName = PelsaTec.Helpers.Language.LanguageHelpers.ReturnCountryFrom2DigitCode(name);

                // A "custom" language file still gets an item, but the item is hidden.
                ToolStripMenuItem menuItem = new ToolStripMenuItem
                {
                    Text = countryName,
                    Tag = name,
                    CheckOnClick = true,
                    Image = CurrencyImageHelper.ReturnFlagFromCountryCode(name),
                    DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                    AutoSize = true,
                    BackColor = Color.FromArgb(60, 63, 65),
                    ForeColor = Color.FromArgb(220, 220, 220),
                    ImageTransparentColor = Color.Magenta,
                    Font = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975,
                    Visible = name != "custom"
                };
                // The handler reads the item's own Tag. Each item is a new foreach local, so every
                // click passes its own language code to LanguageSelected.
                menuItem.Click += delegate (object sender, EventArgs e)
                {
                    this.LanguageSelected((string)menuItem.Tag);
                };
                list.Add(menuItem);
            }
            foreach (ToolStripMenuItem item in from m in list
                                               orderby m.Text
                                               select m)
            {
                toolstrip_OrderMain_Language.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Switches the order panel between create and edit looks. Editing shows Update and Cancel,
        /// a hot colour and no dropdown arrow, disables account, pair, trade list and most toolbar
        /// controls, shows the cancel button and hides the create-lock picture. Leaving edit mode
        /// reverses all of these.
        /// </summary>
        private void SetTerminalEditState(bool editing)
        {
            if (!editing)
            {
                button_orders_update.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.CreateOrder;
                // The edit button's text is part of the mode logic. SetTerminalEditMode compares
                // it with the Cancel label to tell whether editing is active.
                toolstrip_trades_MainEdit.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyOrder;
                toolstrip_trades_MainEdit.ForeColor = MyAppTheme.Text.Normal;
                toolstrip_trades_MainEdit.Image = renlavik.Icons.Action.Action16.fxgp_edit_16;
                this.toolstrip_trades_MainEdit.HideDropDownArrow = false;
                toolstrip_trades_MainEdit.DropDownButtonWidth = 20;
            }
            else
            {
                button_orders_update.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Update;
                toolstrip_trades_MainEdit.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel;
                toolstrip_trades_MainEdit.ForeColor = MyAppTheme.Text.Hot;
                toolstrip_trades_MainEdit.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_unavailable;
                this.toolstrip_trades_MainEdit.HideDropDownArrow = true;
                toolstrip_trades_MainEdit.DropDownButtonWidth = 0;
            }
            toolstrip_OrderMain_AccountList.Enabled = !editing;
            listview_accounts.Enabled = !editing;
            listview_pairs.Enabled = !editing;
            listview_trades.Enabled = !editing;
            toolstrip_PairMain_SearchTextClear.Enabled = !editing;
            toolstrip_TradesMain_ViewDropdown.Enabled = !editing;
            toolstrip_trades_MainReduce.Enabled = !editing;
            toolstrip_trades_MainExitTrade.Enabled = !editing;
            toolstrip_PairMain_PairDropdown.Enabled = !editing;
            toolstrip_trades_aiSummary.Enabled = !editing;
            toolstrip_OrderMain_Resize.Enabled = !editing;
            toolstrip_OrderMain_AccountList.Enabled = !editing;
            toolstrip_OrderMain_SettingsSplit.Enabled = !editing;
            toolstrip_OrderMain_Language.Enabled = !editing;
            toolstrip_OrderMain_Accounts.Enabled = !editing;
            link_orders_AskPrice.Enabled = !editing;
            link_orders_BidPrice.Enabled = !editing;
            combobox_orders_QuickPair.Enabled = !editing;
            toolstrip_PairMain_SearchTextClear.Enabled = !editing;
            picture_orderPanel_createLock.Visible = !editing;
            button_orders_cancel.Visible = editing;
        }
        /// <summary>
        /// Toggles edit mode. If the edit button shows Cancel, it leaves editing. Otherwise it
        /// enters editing only when exactly one trade list item is selected. With 0 or 2+ selected
        /// nothing changes.
        /// </summary>
        private void SetTerminalEditMode()
        {
            if (toolstrip_trades_MainEdit.Text == MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel)
            {
                // OrderEditMode is set before the controls are updated, so the flag and the panel
                // look change together.
                OrderEditMode = false;
                this.SetTerminalEditState(false);
                return;
            }
            if (SelectedTradeListItems.Count == 1)
            {
                OrderEditMode = true;
                SetTerminalEditState(true);
                return;
            }
        }

        private void SetupTerminalOrder(OrderDetail order)
        {
        }
    }
}
