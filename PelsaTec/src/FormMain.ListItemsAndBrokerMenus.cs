/*
 * Partial main-window logic that fills the trades list, builds the broker-account menus, reflects
 * forex market hours and order locks in the toolbar, and reacts to icon, volume-unit and language
 * changes. Trade rows are built from an order's details plus a column-key-to-index map, and are
 * optionally grouped under a header per account alias; turning an account's menu favorite off
 * removes that alias group from the trades list. Broker menus are rebuilt from the enabled forex
 * accounts in the shared broker list, and most changes are persisted at once through the settings
 * or broker helpers. The market-hours code re-arms its own timer to fire when the market state
 * next changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using go.ui.Controls;
using go.ui.Forms;
using PelsaTec.Languages;
using PelsaTec.Extensions;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Helpers.Market;
using PelsaTec.Interop.Logging;
using renlavik.Icons.Action;
using renlavik.Icons.App;
using renlavik.Icons.Prompts;
using renlavik.Icons.Toolbar;
using PelsaTec.Oracle.Framework;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop.MarketHours;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Transaction;
using PelsaTec.Oracle.Enum;
using PelsaTec.Themes;
using Newtonsoft.Json;

namespace PelsaTec
{
    public partial class FormMain : DarkForm
    {
        #region trades and accounts

        /// <summary>
        /// Builds one trades-list row for an order and adds it to the list. columnMap maps a column
        /// key to the array slot that receives its text and image, so each value must lie in
        /// 0..Count-1, and at least one entry is needed because slot 0 becomes the item's own text.
        /// Slot 0 is the item itself and slots 1 and up become subitems in index order. Keys not
        /// handled by the switch leave an empty string and no image.
        /// </summary>
        private void BetterListViewItemCreate(BetterListView listView, BrokerAccount brokerAccount, OrderDetail orderDetail, Dictionary<string, int> columnMap, bool GroupAccounts)
        {
            // If the order has no instrument the switch is skipped and every slot stays null, so
            // the row is added with empty cells but still carries the order as its Tag.
            var data = new string[columnMap.Count];  // Initialize data array to hold strings
            var imageData = new Image[columnMap.Count]; // Initialize imageData array to hold images

            // Stays null when grouping is off, so the later group assignment is skipped.
            BetterListViewGroup group = null;

            if (GroupAccounts)
            {
                // Groups are keyed by the account alias stored in Tag, so two accounts with the
                // same alias share one group.
                var alias = brokerAccount.Alias;
                                                 // Find or create the group
                group = listView.Groups.Cast<BetterListViewGroup>().FirstOrDefault(g => g.Tag as string == alias);
                // The group is created only the first time an alias is seen; later rows for that
                // alias reuse it and its image.
                if (group == null)
                {
                    group = new BetterListViewGroup { Header = alias };
                    group.Tag = alias;
                    // Load the image from brokerAccount.Image
                    if (brokerAccount.Image != null)
                    {
                        // The helper copies the decoded image, so it does not depend on a disposed stream.
                        group.Image = ImageHelper.ByteArrayToImage(brokerAccount.Image);
                    }
                    else
                    {
                        // Accounts without a stored image fall back to the default user icon.
                        group.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_default_user_16;
                    }
                    listView.Groups.Add(group);
                }
            }

            // Check if the instrument is not null
            if (orderDetail.Instrument is not null)
            {
                foreach (var kvp in columnMap)
                {
                    string text = "";
                    Image image = null;

                    // Each key chooses the text and optional image for one column, and the result
                    // is stored at that column's mapped index.
                    switch (kvp.Key)
                    {
                        // The type icon is overlaid according to the order's group: staged orders
                        // get a shock overlay and a " (Staged)" suffix, intent and execution
                        // orders get no overlay, and XDIntent orders get a gray timer overlay. Any
                        // other group shows text only with no image.
                        case "listview_trades_columnType":

                            if (orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.Staged)
                            {
                                text = OrderHelper.OrderTypeToString(orderDetail.OrderType) + " (Staged)";
                                image = ImageHelper.MergeImagesWithFullUnderlay(image = CurrencyImageHelper.returnOrderTypeImage(orderDetail.OrderType), renlavik.Icons.Action.Action16.fxgp_res_shock_16, 45, 16, 16);
                                break;
                            }
                            
                            if (orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.Intent || orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.Execution)
                            {
                                text = OrderHelper.OrderTypeToString(orderDetail.OrderType);
                                image = ImageHelper.MergeImagesWithFullUnderlay(image = CurrencyImageHelper.returnOrderTypeImage(orderDetail.OrderType), null, 45, 16, 16);
                                break;
                            }

                            if (orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.XDIntent)
                            {
                                text = OrderHelper.OrderTypeToString(orderDetail.OrderType);
                                image = ImageHelper.MergeImagesWithFullUnderlay(image = CurrencyImageHelper.returnOrderTypeImage(orderDetail.OrderType), renlavik.Icons.App.App16.fxgp_res_timer_gray, 45, 16, 16);
                                break;
                            }

                            text = OrderHelper.OrderTypeToString(orderDetail.OrderType);
                            break;

                        case "listview_trades_columnPair":
                            text = orderDetail.Instrument.displayName;

                            // GetCurrencyPairImages returns one image and outputs a second through
                            // image1; the two are merged into a single cell icon.
                            image = ImageHelper.MergeImagesWithFullUnderlay(CurrencyImageHelper.GetCurrencyPairImages(orderDetail.Instrument.displayName, out var image1), image1, 50, 16, 16);
                            break;

                        case "listview_trades_columnSize":
                            // The sign of the volume is dropped before conversion, so short and
                            // long positions show the same size. The format keeps at least one
                            // decimal and up to eight, so 1 prints as "1.0" and 0.125 prints as
                            // "0.125".
                            text = (CalculationHelper.UnitsToMT4Volume(Math.Abs(orderDetail.VolumeSize))).ToString("0.0#######");
                            break;

                        case "listview_trades_columnProfit":
                            // Profit is always formatted as USD, whatever the account's currency.
                            text = orderDetail.UnrealizedPL.FormatAsCurrency("USD");
                            break;

                        case "listview_trades_columnPrice":
                            text = orderDetail.EntryPrice.ToString();
                            break;

                        case "listview_trades_columnTP":
                            // A missing detail object and a price of 0 are treated alike and shown
                            // as a blank cell rather than "0"; the same rule applies to the stop
                            // loss and trailing distance below.
                            var tp = orderDetail.TakeProfitDetails?.price ?? 0;
                            text = tp != 0 ? tp.ToString() : "";
                            break;

                        case "listview_trades_columnSL":
                            var sl = orderDetail.StopLossDetails?.price ?? 0;
                            text = sl != 0 ? sl.ToString() : "";
                            break;

                        case "listview_trades_columnTrailing":
                            var trailing = orderDetail.TrailingStopLossDetails?.distance ?? 0;
                            text = trailing != 0 ? trailing.ToString() : "";
                            break;

                        case "listview_trades_columnTime":
                            var date = MySettings.CurrentSettings.GeneralSettings.DateFormat;
                            var time = MySettings.CurrentSettings.GeneralSettings.TimeFormat;

                            // Staged and XDIntent orders have not executed, so their creation time
                            // is shown; all other orders show the execution time. The format joins
                            // the user's date and time patterns with a space.
                            if (orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.XDIntent || orderDetail.OrderTypeGroup == OrderEnums.OrderTypeGroup.Staged)
                            {
                                text = orderDetail.CreatedOn.ToString($"{date} {time}");
                                break;
                            }
                            text = orderDetail.ExecutedDateTime.ToString($"{date} {time}");
                            break;

                        case "listview_trades_columnId":
                            text = orderDetail.Id.ToString();
                            break;

                        case "listview_trades_columnAccount":
                            text = brokerAccount.Alias;
                            break;
                    }
                    // Add the resulting string and image to their respective arrays
                    data[kvp.Value] = text;
                    imageData[kvp.Value] = image;
                }
            }

            // Create the item and set its data
            BetterListViewItem item = new BetterListViewItem(data[0]) { Image = imageData[0], Tag = orderDetail };

            // Add subitems for the rest of the columns and set their images
            for (int i = 1; i < data.Length; i++)
            {
                BetterListViewSubItem subItem = new BetterListViewSubItem(data[i]);
                if (imageData[i] != null)
                {
                    subItem.Image = imageData[i];
                }

                item.Checked = true;

                if (i == 2 || i == 4)
                {
                    item.Checked = false;
                }

                item.SubItems.Add(subItem);
            }

            // Assign the item to the group if grouping is enabled.
            if (GroupAccounts && group != null)
            {
                item.Group = group;
            }

            // Add the item to the list view
            listView.Items.Add(item);
        }

        /// <summary>
        /// Updates one cell of an existing row. Index 0 writes the item's own text and image, and
        /// any other index writes the subitem at that position. A null image leaves the current
        /// image in place, so callers can change text alone.
        /// </summary>
        private void BetterListviewSubItemSet(BetterListViewItem item, int index, string text, Image image = null)
        {
            if (index == 0)
            {
                item.Text = text;
                if (image is not null)
                {
                    item.Image = image;
                }
                return;
            }

            if(image is not null)
            {
                item.SubItems[index].Image = image;

            }
            item.SubItems[index].Text = text;
        }

        #endregion

        #region brokers list

        /// <summary>
        /// Handler for the flat account-list entries: it makes the clicked account the selected one
        /// by id and then loads it, passing true to loadBrokerAccount.
        /// </summary>
        private void BrokerAccountMenuSelect2(object sender, EventArgs e)
        {
            MyBrokers.SelectedAccountId = ((BrokerAccount)((ToolStripMenuItem)sender).Tag).Id;
            loadBrokerAccount(MyBrokers.SelectedAccount, true);
        }

        /// <summary>
        /// Builds the favorite toggle for one account in the header broker submenu. CheckOnClick
        /// makes each click flip Checked, and the initial check mirrors the account's Favorite
        /// flag.
        /// </summary>
        private ToolStripMenuItem BrokerAccountListDropDown(BrokerAccount brokerAccount)
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(MyLanguage.CurrentLanguage.WindowHome.SynchronizeAccount + " " + brokerAccount.Alias);
            toolStripMenuItem.CheckOnClick = true;
            toolStripMenuItem.Image = ImageHelper.ByteArrayToImage(brokerAccount.Image);
            toolStripMenuItem.Tag = brokerAccount;
            toolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolStripMenuItem.AutoSize = true;
            toolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
            toolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
            toolStripMenuItem.ImageTransparentColor = Color.Magenta;
            toolStripMenuItem.Font = MyAppTheme.Fonts.SegoeUI975;
            // The toggle handler reads Checked after the click, so it sees the new state.
            toolStripMenuItem.Click += BrokerAccountMenuSelect;

            if (brokerAccount.Favorite)
            {
                toolStripMenuItem.Checked = true;
            }
            return toolStripMenuItem;
        }

        /// <summary>
        /// Copies the toggled check state into the account's Favorite flag, updates the trades list
        /// to match, and then saves the whole broker list. async void suits an event handler, but
        /// exceptions from the awaited sync are not returned to the menu code.
        /// </summary>
        private async void BrokerAccountMenuSelect(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            BrokerAccount brokerAccount = (BrokerAccount)toolStripMenuItem.Tag;

            brokerAccount.Favorite = toolStripMenuItem.Checked;

            // Unfavoriting removes the account's rows at once by finding its alias group and
            // clearing it; no resync is needed.
            if (brokerAccount.Favorite is false)
            {
                // Find the group by its tag
                var groupToRemove = listview_trades.Groups.Cast<BetterListViewGroup>()
                    .FirstOrDefault(group => group.Tag as string == brokerAccount.Alias);

                if (groupToRemove != null)
                {
                    // BeginUpdate and EndUpdate wrap the removal so the list redraws once instead
                    // of per item.
                    listview_trades.BeginUpdate();
                    // Clear and remove all items within this group
                    groupToRemove.Items.Clear();
                    // Safely remove the group after all items have been removed
                    groupToRemove.Remove();
                    listview_trades.EndUpdate();
                }
            }
            else
            {
                // The save below runs only after this await finishes. The sync ends by toggling
                // polling; stopped first, polling runs again afterwards.
                timer_accounts.Stop();
                await Initialize_EnabledAccounts();                
            }
            // Save the updated brokers list
            MyBrokerHelper.SaveBrokerAccounts(MyBrokers.CurrentBrokers);
        }

        /// <summary>
        /// Rebuilds two menus from the current broker list: the header broker-manager submenu,
        /// which gets one entry per provider holding favorite toggles, and the order panel's
        /// account dropdown, which gets one flat entry per account for selecting it. Only accounts
        /// that are enabled and of the Forex provider type appear. Call it again after the broker
        /// list or the language changes.
        /// </summary>
        public void ReloadMainBrokerMenu()
        {
            // Clear existing broker items
            headerNav_accountMenu_toolstripItem_brokerAccountManager.DropDown.Items.Clear();
            // Removing all entrys from the dropdown expect for the management buttons
            for (int num = toolstrip_OrderMain_AccountList.DropDown.Items.Count - 1; num >= 0; num--)
            {
                // The loop runs from the end because RemoveAt shifts later items down, and walking
                // backwards keeps the indices not yet visited valid. The manager item and its
                // separator are kept, so the list ends with only those fixed entries.
                ToolStripItem toolStripItem = toolstrip_OrderMain_AccountList.DropDown.Items[num];
                if (toolStripItem != headerNav_accountMenu_toolstripItem_brokerAccountManager && toolStripItem != headerNav_accountMenu_separator01)
                {
                    toolstrip_OrderMain_AccountList.DropDown.Items.RemoveAt(num);
                }
            }
            // With no brokers at all, a disabled placeholder row is shown instead of a provider
            // list; its text is the same string ChangeIcon checks for.
            if (MyBrokers.CurrentBrokers.Count == 0)
            {
                MyLogger.CreateLogNotify($"Unable to locate any local broker data.  Continuing as guest");
                var item = new ToolStripMenuItem();
                item.Text = MyLanguage.CurrentLanguage.WindowHome.NoBrokersConfigured;
                item.Enabled = false;
                headerNav_accountMenu_toolstripItem_brokerAccountManager.DropDownItems.Add(item);
            }
            else
            {
                // Records the providers already built, so the first matching account of each
                // provider builds that provider's menus and later accounts of the same provider
                // are skipped.
                var loadedProviders = new List<string>();
                // Add broker items to the dropdown
                foreach (var account in MyBrokers.CurrentBrokers.FindAll(x => x.Enabled && x.Broker.ProviderType == ProviderType.Forex))
                {
                    if (!loadedProviders.Contains(account.Broker.Provider))
                    {
                        loadedProviders.Add(account.Broker.Provider);
                        MyLogger.CreateLogNotify($"Loaded broker: '{account.Broker.Provider}'");
                        ToolStripMenuItem brokerItem = new ToolStripMenuItem();
                        brokerItem.Text = account.Broker.Provider;
                        brokerItem.Name = account.Broker.Provider;

                        foreach (var addaccount in MyBrokers.CurrentBrokers.FindAll(x => x.Broker.Provider == account.Broker.Provider && x.Enabled && x.Broker.ProviderType == ProviderType.Forex))
                        {
                            brokerItem.DropDown.Items.Add(BrokerAccountListDropDown(addaccount));
                            MyLogger.CreateLogNotify($"Discovered account '{addaccount.Alias}' - '{addaccount.Id}'");
                        }
                        headerNav_accountMenu_toolstripItem_brokerAccountManager.DropDownItems.Add(brokerItem);

                        // Uses the same filter as the loop above, so both menus list the same
                        // accounts for this provider.
                        foreach (var accountType in MyBrokers.CurrentBrokers.FindAll(x => x.Broker.Provider == account.Broker.Provider && x.Enabled && x.Broker.ProviderType == ProviderType.Forex))
                        {
                            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(accountType.Alias ?? "");
                            toolStripMenuItem.CheckOnClick = false;
                            toolStripMenuItem.Checked = false;
                            toolStripMenuItem.Image = ImageHelper.ByteArrayToImage(accountType.Image);
                            toolStripMenuItem.Tag = accountType;
                            toolStripMenuItem.Click += BrokerAccountMenuSelect2;
                            toolStripMenuItem.Text = accountType.Alias;
                            toolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            toolStripMenuItem.AutoSize = true;
                            toolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
                            toolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
                            toolStripMenuItem.ImageTransparentColor = Color.Magenta;
                            toolStripMenuItem.Font = MyAppTheme.Fonts.SegoeUI975;

                            toolstrip_OrderMain_AccountList.DropDown.Items.Add(toolStripMenuItem);
                        }
                    }
                }
            }
            // The manage-brokers entry, set between two separators, is appended on every rebuild
            // whether or not any brokers exist.
            var item1 = new ToolStripMenuItem();
            item1.Text = MyLanguage.CurrentLanguage.Settings.ManageBrokers;
            item1.Click += ManageBrokers_Click;

            headerNav_accountMenu_toolstripItem_brokerAccountManager.DropDownItems.Add(CreateSeparator());
            headerNav_accountMenu_toolstripItem_brokerAccountManager.DropDownItems.Add(item1);
            headerNav_accountMenu_toolstripItem_brokerAccountManager.DropDownItems.Add(CreateSeparator());
        }

        #endregion

        #region market hours

        /// <summary>
        /// Sets the market-state label to the time left until the forex market opens, counted in
        /// the local time zone, and reuses the open or closed icon already set on the accounts
        /// item.
        /// </summary>
        public void ForexMarketUpdateTimeMenu()
        {
            TimeSpan timeSpan;
            MarketState.ForexMarketStatus(out timeSpan);
            toolstrip_OrderMain_MarketState.Image = toolstrip_OrderMain_Accounts.Image;
            toolstrip_OrderMain_MarketState.Text = MarketHelpers.ForexMarketOpensIn(timeSpan, TimeZoneInfo.Local);
        }

        /// <summary>
        /// Updates the icon, the lock cursors and the label for the current forex market state,
        /// then re-arms the timer to run this method again when the state next changes.
        /// </summary>
        public void ForexMarketUIChange()
        {
            TimeSpan timeSpan = TimeSpan.Zero;
            if (MarketState.ForexMarketStatus(out timeSpan))
            {
                MyLogger.CreateLogNotify($"Forex markets are open");
                toolstrip_OrderMain_Accounts.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
            }
            else
            {
                MyLogger.CreateLogNotify($"Forex markets are closed");
                toolstrip_OrderMain_Accounts.Image = renlavik.Icons.Toolbar.Toolbar16.res_fxgp_weekend_16;
            }
            // The order matters: ForexMarketUpdateTimeMenu copies the icon set just above, and the
            // next line copies the label text it produces.
            ForexMarketUIChangeHandsLock();
            ForexMarketUpdateTimeMenu();
            toolstrip_OrderMain_Accounts.Text = toolstrip_OrderMain_MarketState.Text;
            timer_MarketUpdateUI.Stop();
            // A Windows Forms timer rejects an interval below 1, so a zero span becomes 1 ms and
            // the timer fires at once. A span of 90 seconds, for example, gives an interval of
            // 90000.
            timer_MarketUpdateUI.Interval = (int)Math.Max(timeSpan.TotalMilliseconds, 1);
            // Not restarting the timer after the form is disposed keeps it from firing on disposed
            // controls.
            if (!IsDisposed) timer_MarketUpdateUI.Start();
        }

        /// <summary>
        /// Shows whether ordering is allowed through the cursors and lock icons. When the local
        /// market check passes, each control shows a no-entry cursor only if its lock setting is
        /// true; when it fails, all three are blocked. The lock settings are nullable, and null
        /// counts as unlocked.
        /// </summary>
        private void ForexMarketUIChangeHandsLock()
        {
            if (MarketState.ForexMarketCheckLocal())
            {
                if ((MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder == true))
                {
                    link_orders_AskPrice.Cursor = Cursors.No;
                    link_orders_BidPrice.Cursor = Cursors.No;
                }
                else
                {
                    link_orders_AskPrice.Cursor = Cursors.Hand;
                    link_orders_BidPrice.Cursor = Cursors.Hand;
                }
                if ((MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate == true))
                {
                    button_orders_update.Cursor = Cursors.No;
                }
                else
                {
                    button_orders_update.Cursor = Cursors.Hand;
                }
            }
            else
            {
                link_orders_AskPrice.Cursor = Cursors.No;
                link_orders_BidPrice.Cursor = Cursors.No;
                button_orders_update.Cursor = Cursors.No;
            }
            // The check marks and padlock icons follow the lock settings whatever the market
            // state.
            toolstrip_OrderMain_UnlockInstantOrdering.Checked = MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder.GetValueOrDefault();
            toolstrip_OrderMain_UnlockOrdering.Checked = MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate.GetValueOrDefault();
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder.GetValueOrDefault())
            {
                picture_orderPanel_instantLock.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_lockedOn;
            }
            else
            {
                picture_orderPanel_instantLock.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_lockedOff;
            }
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate.GetValueOrDefault())
            {
                picture_orderPanel_createLock.BackgroundImage = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_lockedOn;
                picture_orderPanel_createLock.BackgroundImageLayout = ImageLayout.Center;
            }
            else
            {
                picture_orderPanel_createLock.BackgroundImage = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_lockedOff;
                picture_orderPanel_createLock.BackgroundImageLayout = ImageLayout.Center;
            }
        }

        #endregion

        /// <summary>
        /// Serializes the selected trades as indented JSON, one object per order. Before that it
        /// attaches a PriceInformation naming the instrument and the "price" property to the
        /// take-profit, stop-loss and trailing details of each selected order, changing those
        /// orders in place. All three detail objects must be non-null for every selected order.
        /// </summary>
        private string ReturndataObject()
        {
            foreach (OrderDetail item in SelectedTradeListItems)
            {
                item.TakeProfitDetails.priceInformation = new PriceInformation
                {
                    instrument = item.Instrument,
                    priceProperties = new List<string>
           {
               "price"
           }
                };

                item.StopLossDetails.priceInformation = new PriceInformation
                {
                    instrument = item.Instrument,
                    priceProperties = new List<string>
           {
               "price"
           }
                };

                item.TrailingStopLossDetails.priceInformation = new PriceInformation
                {
                    instrument = item.Instrument,
                    priceProperties = new List<string>
           {
               "price"
           }
                };
            }
            return JsonConvert.SerializeObject(SelectedTradeListItems.Select(o =>
            {
                // First get the corresponding broker account
                var account = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Id == o.BrokerAccountId);

                return new
                {
                    // Extract broker account details
                    TradeChannel = account?.Alias,
                    Broker = account?.Broker?.Provider,

                    // Order details
                    Notes = o.TradeNotes,
                    OrderId = o.Id,
                    Pair = o.Instrument.displayName,
                    EntryPrice = o.EntryPrice,
                    TakeProfitDistance = o.TakeProfitDetails.distance,
                    TakeProfitPrice = o.TakeProfitDetails.price,
                    TakeProfitGTDTime = o.TakeProfitDetails.gtdTime,
                    StopLossDistance = o.StopLossDetails.distance,
                    StopLossPrice = o.StopLossDetails.price,
                    StopLossGTDTime = o.StopLossDetails.gtdTime,
                    TrailingStopLossDistance = o.TrailingStopLossDetails.distance,
                    OrderType = OrderHelper.OrderTypeToString(o.OrderType),
                    PriceMode = "Signal",
                    ExpiryTime = o.ExpiresOn,
                    Side = 0
                };
            }).ToList(), new JsonSerializerSettings { Formatting = Formatting.Indented });

        }

        #region local options

        /// <summary>
        /// Lets the user pick a new icon for the selected account and saves it. Nothing happens
        /// while the form is loading, when no row is selected, or when the selected row is the
        /// no-brokers placeholder.
        /// </summary>
        private void ChangeIcon()
        {
            if (isLoading)
            {
                return;
            }
            if (listview_accounts.SelectedItems.Count == 0)
            {
                return;
            }
            BetterListViewItem item = listview_accounts.SelectedItems[0];
            if (item.Text == MyLanguage.CurrentLanguage.WindowHome.NoBrokersConfigured)
            {
                return;
            }
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = MyLanguage.CurrentLanguage.GeneralAppLabels.PNGFilterImageFiles;
                openFileDialog.Title = MyLanguage.CurrentLanguage.GeneralAppLabels.SelectJpgPng;
                openFileDialog.InitialDirectory = Path.Combine(Application.StartupPath, "Assets\\Icons");
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The extension is lower-cased first, so ".PNG" and ".Jpg" pass the check.
                    string extension = Path.GetExtension(openFileDialog.FileName).ToLowerInvariant();
                    if (!(extension == ".png") && !(extension == ".jpg") && !(extension == ".jpeg"))
                    {
                        go.ui.Forms.DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.GeneralAppLabels.SelectJpgPng, MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidSelection);
                        return;
                    }
                    Image image = Image.FromFile(openFileDialog.FileName);
                    // Images wider or taller than 32 pixels are rejected, so a 32x32 icon is
                    // accepted and a 33x16 one is not.
                    if (image.Width > 32 || image.Height > 32)
                    {
                        go.ui.Forms.DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.Settings.TheImageDimensionsMustBe, MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidSelection);
                        return;
                    }
                    // Only rows whose Tag is a BrokerAccount are updated; the icon is stored as
                    // PNG bytes, shown on the row and written to disk at once.
                    BrokerAccount brokerAccount = item.Tag as BrokerAccount;
                    if (brokerAccount != null)
                    {
                        brokerAccount.Image = ImageHelper.ImageToByteArray(image, ImageFormat.Png);
                        item.Image = image;
                        MyBrokerHelper.SaveBrokerAccounts(MyBrokers.CurrentBrokers);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Always returns false.
        /// </summary>
        private bool IfDownShutDown()
        {
            return false;
        }

        #region order window controls

        /// <summary>
        /// Switches the volume field between two display modes stored in displayTradeSizeAs, saving
        /// and logging the setting before the field is reconfigured from its current value. A null
        /// or non-zero setting becomes 0, and the value is converted with GetOrderUnitsFromLots. A
        /// setting of 0 becomes displayTradeSizeAsToggle, and the value is converted with
        /// GetOrderLotsFromUnits using that toggle (-1 if unset). For example, with the setting at
        /// 0 and the toggle at 2, the setting becomes 2 and the value is converted using 2.
        /// </summary>
        private void ClickVolumeLink()
        {
            int? num_rows = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs;
            // GetValueOrDefault gives 0 for null, so the HasValue test is what sends a null
            // setting into this branch.
            if (!(num_rows.GetValueOrDefault() == 0) || !num_rows.HasValue)
            {
                MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = 0;
                MyLogger.CreateLogChange("displayTradeSizeAs", 0);
                MySettingsHelpers.Save();
                ConfigureOrderVolumeField(CalculationHelper.GetOrderUnitsFromLots(numeric_orders_Volume.Value), save: true, isloadValueUnits: true);
                return;
            }
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle;
            MyLogger.CreateLogChange("displayTradeSizeAs", MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle);
            MySettingsHelpers.Save();
            decimal orderLotsFromUnits = numeric_orders_Volume.Value;
            num_rows = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle;
            ConfigureOrderVolumeField(CalculationHelper.GetOrderLotsFromUnits(orderLotsFromUnits, num_rows.GetValueOrDefault(-1)), save: true, isloadValueUnits: false);
        }

        #endregion

        #region language

        /// <summary>
        /// Saves the chosen language code, loads that language and shows its flag, then rebuilds
        /// every part of the UI that holds translated text.
        /// </summary>
        private void LanguageSelected(string countryCode)
        {
            MySettings.CurrentSettings.GeneralSettings.Language = countryCode;
            MySettingsHelpers.Save();
            MyLanguage.CurrentLanguage = LanguageManager.LoadLanguage(MySettings.CurrentSettings.GeneralSettings.Language);
            toolstrip_OrderMain_Language.Image = CurrencyImageHelper.ReturnFlagFromCountryCode(MySettings.CurrentSettings.GeneralSettings.Language);

            // These calls must follow the assignment of CurrentLanguage because each reads its
            // strings from it; ReloadMainBrokerMenu, for example, rebuilds the placeholder,
            // synchronize and manage-brokers labels.
            SetupLanguage();
            LoadListviewPairColumnsFromSettings();
            ResetAccountListview();
            ResetTradeListview();
            ResetInstrumentListview();
            ReloadMainBrokerMenu();
            ReloadLanguageDropdown();
            ForexMarketUpdateTimeMenu();
            ConfigureVolumeFieldLabels();
        }

        #endregion
    }
}
