/*
 * Keeps three list views on the main form (currency pairs with prices, open trades with pending
 * orders and optional position rows, and broker accounts) in step with the broker and currency
 * collections, and saves and restores their column layouts in the settings. Each uiUpdate method
 * looks up an existing row for every record, rewrites its cells or creates a new row, and the pair
 * and trade methods then remove rows that no longer qualify. Cells are addressed through a map
 * from column name to DisplayIndex, so the column names built in the storage region must match the
 * names the update methods look up. All three update methods return early while the window is
 * minimized and batch their edits between BeginUpdate and EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelsaTec.Extensions;
using go.ui.Forms;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Oracle.TradeLibrary.Order;
using Newtonsoft.Json;
using PelsaTec.Settings;
using ComponentOwl.BetterListView;
using PelsaTec.Languages;
using PelsaTec.Helpers;
using PelsaTec.Models;
using PelsaTec.Oracle.TradeLibrary.Transaction;
using PelsaTec.Oracle.TradeLibrary.Pricing;
using PelsaTec.Oracle.TradeLibrary.Instrument;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using BriveBex;
using PelsaTec.Oracle.Enum;
using renlavik.Icons.Action;
using renlavik.Icons.App;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Interop.Helpers;


namespace PelsaTec
{
    public partial class FormMain : DarkForm
    {
        /// <summary>
        /// Builds the candidate pairs from MyCurrencies, adds empty placeholders for enabled
        /// instruments not yet priced, then refreshes or creates rows and drops rows whose group is
        /// hidden; fullReload clears every row first so all are recreated.
        /// </summary>
        public void uiUpdateCurrencyListView(bool fullReload = false)
        {
            // A list with no columns is rebuilt before anything else, so this happens even while
            // the window is minimized.
            if (listview_pairs.Columns.Count == 0)
            {
                ResetInstrumentListview();
            }

            if (this.WindowState == FormWindowState.Minimized) return;

            var currencies = new List<CurrencyPairInfo>();

            // With no account selected only simulator pairs are shown; otherwise only pairs
            // belonging to the selected account, matched by Id.
            if (MyBrokers.SelectedAccount == null)
            {
                currencies = MyCurrencies.CurrencyList
                    .Where(c => c != null && c.BrokerAccount.Broker.ProviderType == ProviderType.simulator)
                    .ToList();
            }
            else
            {
                currencies = MyCurrencies.CurrencyList
                    .Where(c => c != null && c.BrokerAccount.Id == MyBrokers.SelectedAccount.Id)
                    .ToList();
            }

            string searchText = textbox_PairMain_SearchText.Text;

            // The search box shows the localized FindPair hint when empty, so that text counts as
            // no filter; matching is a case-insensitive substring of the display name, so "usd"
            // keeps "EUR/USD".
            if (!string.IsNullOrWhiteSpace(searchText) &&
                searchText != MyLanguage.CurrentLanguage.WindowHome.FindPair)
            {
                currencies = currencies
                    .Where(c => c.instrument.displayName
                        .Contains(searchText, StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }
            else
            {
                currencies = new List<CurrencyPairInfo>(currencies);
            }

            // Holds the display names already present, so HashSet.Add below returns false for a
            // name that is already listed and no duplicate placeholder is created.
            var hashSet = new HashSet<string>(
                currencies.Where(x => x?.instrument?.displayName != null)
                          .Select(c => c.instrument.displayName)
            );

            // Enabled instruments get a row even without a price: each missing one gets a
            // placeholder with empty ask and bid lists, which passes the non-null filter below but
            // never has its price cells written.
            var uniqueEnabledInstruments = OperationHelpers.GetUniqueEnabledInstruments();

            foreach (var instrumentName in uniqueEnabledInstruments)
            {
                if (hashSet.Add(instrumentName))
                {
                    currencies.Add(new CurrencyPairInfo
                    {
                        displayName = instrumentName,
                        instrument = new Instrument
                        {
                            displayName = instrumentName
                        },
                        price = new Price
                        {
                            asks = new List<PriceBucket>(),
                            bids = new List<PriceBucket>()
                        }
                    });
                }
            }

            // Clearing makes returnPairItem find nothing, so every pair goes through
            // BetterListViewItemCreatePair.
            if (fullReload)
            {
                listview_pairs.Items.Clear();
            }

            listview_pairs.BeginUpdate();

            // Maps each column name to its on-screen position; ToDictionary throws if two columns
            // share a name.
            var columnMapping = listview_pairs.Columns
                .Cast<BetterListViewColumnHeader>()
                .ToDictionary(col => col.Name, col => col.DisplayIndex);

            var itemsToRemove = new List<BetterListViewItem>();

            // Only pairs whose price has both an ask list and a bid list are drawn; pairs missing
            // either are neither created nor regrouped.
            foreach (var pairInfo in currencies.FindAll(x => x?.price?.asks != null && x.price.bids != null))
            {
                var existingItem = returnPairItem(pairInfo);

                if (existingItem != null)
                {
                    // Group precedence is enabled instruments first, then favorites, then the
                    // other group; a name that is both enabled and a favorite goes to the enabled
                    // group.
                    if (uniqueEnabledInstruments.Contains(pairInfo.displayName))
                    {
                        existingItem.Group = this.listview_pairs.Groups["listview_pairs_GroupWatching"];
                    }
                    else if (MySettings.CurrentSettings.GeneralSettings.FavoritePairs.Contains(pairInfo.displayName))
                    {
                        existingItem.Group = this.listview_pairs.Groups["listview_pairs_GroupFavorite"];
                    }
                    else if (MySettings.CurrentSettings.HomeSettings.showOtherPairs ?? true)
                    {
                        existingItem.Group = this.listview_pairs.Groups["listview_pairs_GroupOther"];
                    }
                    else
                    {
                        // When showOtherPairs is false, a pair that is neither enabled nor a
                        // favorite has its row removed after the loop and no price cells written;
                        // a null setting counts as true.
                        itemsToRemove.Add(existingItem);
                        continue;
                    }

                    // Prices are written only when there is at least one bid and one ask, using
                    // the first entry of each.
                    if (pairInfo.price.bids.Count > 0 && pairInfo.price.asks.Count > 0)
                    {
                        // TryGetValue skips a cell whose column is absent from the current layout
                        // instead of throwing.
                        if (columnMapping.TryGetValue("listview_pairs_columnSpread", out int spreadColIndex))
                        {
                            // The spread is shown with one decimal, so a computed 1.25 prints as
                            // "1.3" and 0.8 as "0.8".
                            BetterListviewSubItemSet(
                                existingItem,
                                spreadColIndex,
                                CalculationHelper.CalculatePipSpread(
                                    pairInfo.price.bids[0].price,
                                    pairInfo.price.asks[0].price
                                ).ToString("0.0")
                            );
                        }

                        if (columnMapping.TryGetValue("listview_pairs_columnBid", out int bidColIndex))
                        {
                            BetterListviewSubItemSet(
                                existingItem,
                                bidColIndex,
                                pairInfo.price.bids[0].price.ToString()
                            );
                        }

                        if (columnMapping.TryGetValue("listview_pairs_columnAsk", out int askColIndex))
                        {
                            BetterListviewSubItemSet(
                                existingItem,
                                askColIndex,
                                pairInfo.price.asks[0].price.ToString()
                            );
                        }
                    }
                }
                else
                {
                    // New rows are created with the selected account; how they are grouped is left
                    // to BetterListViewItemCreatePair.
                    BetterListViewItemCreatePair(
                        listview_pairs,
                        MyBrokers.SelectedAccount,
                        pairInfo,
                        columnMapping
                    );
                }
            }

            // Rows are removed after the loop rather than during it.
            foreach (var item in itemsToRemove)
            {
                listview_pairs.Items.Remove(item);
            }

            listview_pairs.EndUpdate();
        }

        /// <summary>
        /// Shows the orders of favorite, enabled accounts filtered by the ShowTrades and
        /// ShowPending settings, optionally adds one position row per position, then removes rows
        /// whose order or position is gone.
        /// </summary>
        public void uiUpdateTradeList(bool fullReload = false)
        {
            // When the columns are hidden they are reset and this pass draws nothing; the next
            // call does the update.
            if (!listview_trades.ColumnsVisible)
            {
                ResetTradeListview();
                return;
            }
            if (this.WindowState == FormWindowState.Minimized) return;

            listview_trades.BeginUpdate();

            if (fullReload)
            {
                listview_trades.Items.Clear(); 
            }

            // Unlike the pair list, the cell writes below use the indexer, so a layout missing one
            // of the named columns throws KeyNotFoundException, which the surrounding catch
            // absorbs, ending that pass.
            var columnMapping = listview_trades.Columns
                .Cast<BetterListViewColumnHeader>()
                .ToDictionary(col => col.Name, col => col.DisplayIndex);

            // Market and trailing-stop orders are listed as trades, the other types as pending
            // orders. Keep these two arrays in step with the order types the list should show.
            // The syncs type trades Long/Short and pending orders by side (LimitBuy...).
            OrderEnums.OrderType[] specialOrders = {
                OrderEnums.OrderType.market,
                OrderEnums.OrderType.trailingStop,
                OrderEnums.OrderType.Long,
                OrderEnums.OrderType.Short
            };

            OrderEnums.OrderType[] pendingOrders = {
                OrderEnums.OrderType.LimitBuy,
                OrderEnums.OrderType.LimitSell,
                OrderEnums.OrderType.StopBuy,
                OrderEnums.OrderType.StopSell,
                OrderEnums.OrderType.limit,
                OrderEnums.OrderType.stop,
                OrderEnums.OrderType.marketIfTouched,
                OrderEnums.OrderType.takeProfit
            };

            // Starts empty, so with both ShowTrades and ShowPending off no order passes the
            // filter, though position rows can still be added.
            HashSet<OrderEnums.OrderType> includedTypes = new HashSet<OrderEnums.OrderType>();

            // Only a true value adds the types; null or false leaves them out.
            if (MySettings.CurrentSettings.HomeSettings.ListViews.ShowTrades == true)
            {
                foreach (var orderType in specialOrders)
                {
                    includedTypes.Add(orderType);
                }
            }

            if (MySettings.CurrentSettings.HomeSettings.ListViews.ShowPending == true)
            {
                foreach (var orderType in pendingOrders)
                {
                    includedTypes.Add(orderType);
                }
            }

            // Collects every position row built in this pass so the removal loop can tell current
            // position rows from stale ones.
            List<OrderDetail> positionRows = new List<OrderDetail>();
            try
            {
                // Any exception in this block ends the loop over accounts, but EndUpdate below
                // still runs.
                foreach (var brokerAccount in MyBrokers.CurrentBrokers.FindAll(x => x.Favorite && x.Enabled))
                {
                    // Filled and triggered orders are never drawn even when their type is
                    // included.
                    var orders = brokerAccount.Orders
                        .Where(o => includedTypes.Contains(o.OrderType) &&
                                    o.Status != OrderEnums.OrderStatus.filled &&
                                    o.Status != OrderEnums.OrderStatus.triggered)
                        .ToList();

                    // The Positions view adds one row per side, instrument and account, keyed by a negative Id no order has.
                    if (MySettings.CurrentSettings.HomeSettings.ListViews.ShowPositions == true)
                    {
                        // Positions are taken from the market, trailing-stop, Long and Short
                        // orders whatever ShowTrades says. The Id is -1 minus the unsigned hash of
                        // instrument plus side, so it lies between -1 and -4294967296: a hash of 0
                        // gives -1, a hash of -1 becomes 4294967295 as uint and gives -4294967296.
                        // Enum.Parse throws if the side string names no OrderType.
                        var positions = OperationHelpers.GetUniquePositions(brokerAccount.Orders.Where(o => specialOrders.Contains(o.OrderType) && o.Instrument?.displayName != null).ToList())
                            .Select(p => new OrderDetail { Id = -1 - (long)(uint)(p.Instrument + p.Position).GetHashCode(), BrokerAccountId = p.BrokerAccountId, OrderTypeGroup = OrderEnums.OrderTypeGroup.Position,
                                OrderType = (OrderEnums.OrderType)Enum.Parse(typeof(OrderEnums.OrderType), p.Position), Instrument = brokerAccount.Orders.First(o => o.Instrument?.displayName == p.Instrument).Instrument,
                                VolumeSize = p.Volume, UnrealizedPL = p.UnrealizedPL }).ToList();
                        // Position rows go into both lists: orders so they are drawn like any row,
                        // positionRows so the removal pass keeps them.
                        positionRows.AddRange(positions);
                        orders.AddRange(positions);
                    }

                    foreach (var order in orders)
                    {
                        // The broker's own TP/SL orders carry an instrument without a name.
                        if (order.Instrument?.displayName == null) continue;

                        // A row is reused when returnTradeItem finds one for this order; otherwise
                        // a new row is created with the account and the column map.
                        var existingItem = returnTradeItem(order);
                        order.Instrument.displayName = order.Instrument.displayName;

                        if (existingItem == null)
                        {
                            BetterListViewItemCreate(listview_trades, brokerAccount, order, columnMapping, true);
                        }
                        else
                        {
                            // A missing take-profit or stop-loss becomes 0, which the TP and SL
                            // cells below show as an empty string.
                            decimal takeProfit = order.TakeProfitDetails?.price ?? 0M;
                            decimal stopLoss = order.StopLossDetails?.price ?? 0M;
                            long orderId = order.Id;
                            // A position row's object is rebuilt on every pass, so the row's Tag
                            // is swapped for the new one; other rows keep their Tag.
                            if (order.OrderTypeGroup == OrderEnums.OrderTypeGroup.Position) existingItem.Tag = order;

                            // The Type cell depends on the group: group5 gets a " (Staged)" suffix
                            // and a shock overlay, Primary and Secondary get no overlay,
                            // Conditional gets a timer overlay, and any other group, position rows
                            // included, keeps its Type cell unchanged.
                            if (order.OrderTypeGroup == OrderEnums.OrderTypeGroup.group5)
                            {
                                BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnType"],
                                    OrderHelper.OrderTypeToString(order.OrderType, 0, true) + " (Staged)",
                                    ImageHelper.MergeImagesWithFullUnderlay(CurrencyImageHelper.returnOrderTypeImage(order.OrderType), Action16.fxgp_res_shock_16, 45, 16, 16));
                            }
                            else if (order.OrderTypeGroup == OrderEnums.OrderTypeGroup.Primary || order.OrderTypeGroup == OrderEnums.OrderTypeGroup.Secondary)
                            {
                                BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnType"],
                                    OrderHelper.OrderTypeToString(order.OrderType, 0, true),
                                    ImageHelper.MergeImagesWithFullUnderlay(CurrencyImageHelper.returnOrderTypeImage(order.OrderType), null, 45, 16, 16));
                            }
                            else if (order.OrderTypeGroup == OrderEnums.OrderTypeGroup.Conditional)
                            {
                                BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnType"],
                                    OrderHelper.OrderTypeToString(order.OrderType, 0, true),
                                    ImageHelper.MergeImagesWithFullUnderlay(CurrencyImageHelper.returnOrderTypeImage(order.OrderType), App16.fxgp_res_timer_gray, 45, 16, 16));
                            }

                            // The size is shown as MT4 volume of the absolute units, with at least
                            // one and at most eight decimals, so 2 prints as "2.0" and 0.125 as
                            // "0.125".
                            BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnSize"],
                                CalculationHelper.UnitsToMT4Volume(Math.Abs(order.VolumeSize)).ToString("0.0#######"));

                            // Pending orders have no profit yet, so their profit cell is blanked;
                            // other rows show the unrealized P/L in the account's base currency.
                            if (OperationHelpers.isPendingOrder(order.OrderType))
                            {
                                BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnProfit"], "");
                            }
                            else
                            {
                                BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnProfit"],
                                    order.UnrealizedPL.FormatAsCurrency(brokerAccount.BaseCurrency));
                            }

                            BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnTP"],
                                takeProfit != 0M ? takeProfit.ToString() : string.Empty);

                            BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnSL"],
                                stopLoss != 0M ? stopLoss.ToString() : string.Empty);

                            // A trailing distance of 0 or no trailing details leaves the cell
                            // empty, like TP and SL.
                            decimal trailing = order.TrailingStopLossDetails?.distance ?? 0M;
                            BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnTrailing"],
                                trailing != 0M ? trailing.ToString() : string.Empty);

                            BetterListviewSubItemSet(existingItem, columnMapping["listview_trades_columnId"],
                                orderId.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // The removal pass runs after EndUpdate, in its own try whose exceptions are also
            // absorbed.
            listview_trades.EndUpdate();

            try
            {
                List<BetterListViewItem> itemsToRemove = new List<BetterListViewItem>();

                // Rows whose Tag is not an OrderDetail are never removed here.
                foreach (BetterListViewItem item in listview_trades.Items)
                {
                    object tradeRef = item.Tag;
                    if (tradeRef is OrderDetail order)
                    {
                        // A position row stays while its position is still listed in this pass.
                        if (order.OrderTypeGroup == OrderEnums.OrderTypeGroup.Position)
                        {
                            // A position row stays only if a row with the same Id and account was
                            // built in this pass, so a closed position disappears on the next
                            // update.
                            if (!positionRows.Any(p => p.Id == order.Id && p.BrokerAccountId == order.BrokerAccountId)) itemsToRemove.Add(item);
                            continue;
                        }
                        // The lookup spans every account in CurrentBrokers, not only the favorite
                        // ones drawn above.
                        BrokerAccount parentAccount = MyBrokers.CurrentBrokers
                            .FirstOrDefault(b => b.Orders.Any(o => o.Id == order.Id));

                        // A row goes when no account still holds an order with its Id, or when the
                        // status on the row's Tag is filled or cancelled.
                        bool shouldRemove = parentAccount == null ||
                            (parentAccount != null && !parentAccount.Orders.Any(o => o.Id == order.Id)) ||
                            order.Status == OrderEnums.OrderStatus.filled ||
                            order.Status == OrderEnums.OrderStatus.cancelled;

                        if (shouldRemove)
                        {
                            itemsToRemove.Add(item);
                        }
                    }
                }

                foreach (var item in itemsToRemove)
                {
                    listview_trades.Items.Remove(item);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds a row for each enabled account; oanda rows have their summary cells refreshed,
        /// simulator rows are created once and then left as they are, and other provider types get
        /// no row.
        /// </summary>
        public void uiUpdateAccountList(bool fullReload = false)
        {
            // Hidden columns are reset and then rebuilt from the saved layout, and unlike the
            // trade list the update goes on in the same call.
            if (!listview_accounts.ColumnsVisible)
            {
                ResetAccountListview();
                LoadListviewAccountColumnsFromSettings();
            }
            if (this.WindowState == FormWindowState.Minimized) return;
            listview_accounts.BeginUpdate();

            if (fullReload)
            {
                listview_accounts.Items.Clear();
            }

            var columnMapping = listview_accounts.Columns
                .Cast<BetterListViewColumnHeader>()
                .ToDictionary(col => col.Name, col => col.DisplayIndex);

            // The loop has no try block, so a column name missing from the layout makes the
            // indexer below throw out of this method.
            foreach (var brokerAccount in MyBrokers.CurrentBrokers.FindAll(x => x.Enabled))
            {
                var existingItem = returnBrokerItem(brokerAccount);
                if (brokerAccount.Broker.ProviderType == ProviderType.oanda)
                {
                    if (existingItem != null)
                    {

                        // Until an account has a summary its existing row keeps the values it
                        // already shows.
                        if (brokerAccount.Summary != null)
                        {
                            BetterListviewSubItemSet(existingItem, columnMapping["listview_accounts_columnBalance"],
                                brokerAccount.Summary.balance.FormatAsCurrency(brokerAccount.BaseCurrency));

                            BetterListviewSubItemSet(existingItem, columnMapping["listview_accounts_columnFreeMargin"],
                                brokerAccount.Summary.marginAvailable.FormatAsCurrency(brokerAccount.BaseCurrency));

                            BetterListviewSubItemSet(existingItem, columnMapping["listview_accounts_columnUnrealizedPL"],
                                brokerAccount.Summary.unRealizedPL.FormatAsCurrency(brokerAccount.BaseCurrency));

                            BetterListviewSubItemSet(existingItem, columnMapping["listview_accounts_columnTradeCount"],
                                brokerAccount.Summary.openTradeCount.ToString());

                            BetterListviewSubItemSet(existingItem, columnMapping["listview_accounts_columnPendingCount"],
                                brokerAccount.Summary.pendingOrderCount.ToString());
                        }
                    }
                    else
                    {
                       BetterListViewItemCreateAccount(listview_accounts, brokerAccount, columnMapping);
                    }
                }
                else if (brokerAccount.Broker.ProviderType == ProviderType.simulator)
                {
                    // Simulator rows are only ever created here; their cells are not updated on
                    // later passes.
                    if (existingItem == null)
                    {
                        BetterListViewItemCreateAccount(listview_accounts, brokerAccount, columnMapping);
                    }
                }
            }
            listview_accounts.EndUpdate();
        }

        #region Columns storage

        /// <summary>
        /// Stores each column's name and width in the order shown on screen (a dragged column keeps
        /// its place when the list is rebuilt from the settings), then writes the settings at once.
        /// The setter decides which list of the settings receives the layout.
        /// </summary>
        private void SaveColumnSettings(BetterListView listView, Action<List<ColumnOrder>> saveTarget)
        {
            var columnOrderList = new List<ColumnOrder>();
            // Ordering by DisplayIndex stores the columns left to right as shown, so the loaders
            // below recreate them in that order.
            foreach (BetterListViewColumnHeader col in listView.Columns.Cast<BetterListViewColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                columnOrderList.Add(new ColumnOrder
                {
                    Name = col.Name,
                    Width = col.Width
                });
            }

            saveTarget(columnOrderList);
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// The three savers differ only in which settings list receives the layout.
        /// </summary>
        private void SaveAccountColumnSettings()
        {
            SaveColumnSettings(listview_accounts, cols => MySettings.CurrentSettings.HomeSettings.Lists.AccountColumns = cols);
        }

        private void SaveTradeColumnSettings()
        {
            SaveColumnSettings(listview_trades, cols => MySettings.CurrentSettings.HomeSettings.Lists.TradeColumn = cols);
        }

        private void SaveCurrencyColumnSettings()
        {
            SaveColumnSettings(listview_pairs, cols => MySettings.CurrentSettings.HomeSettings.Lists.PairsColumn = cols);
        }
        /// <summary>
        /// Default account columns with widths in pixels; the names must match the keys
        /// uiUpdateAccountList reads, and the header text comes from ReturnColumnAlias.
        /// </summary>
        private List<BetterListViewColumnHeader> InitialAccountColumns()
        {
            return new[]
                {
                    new { Name = "listview_accounts_columnAccountAlias", Width = 210 },
                    new { Name = "listview_accounts_columnBrokerName", Width = 250 },
                    new { Name = "listview_accounts_columnBalance", Width = 80 },
                    new { Name = "listview_accounts_columnFreeMargin", Width = 80 },
                    new { Name = "listview_accounts_columnUnrealizedPL", Width = 80 },
                    new { Name = "listview_accounts_columnTradeCount", Width = 60 },
                    new { Name = "listview_accounts_columnPendingCount", Width = 60 }
                }
                .Select(c => new BetterListViewColumnHeader { Name = c.Name, Text = ReturnColumnAlias(c.Name), Width = c.Width })
                .ToList();
        }

        /// <summary>
        /// Default trade columns; every name that uiUpdateTradeList looks up through the indexer is
        /// in this set, so the default layout never throws there.
        /// </summary>
        private List<BetterListViewColumnHeader> InitialTradeColumns()
        {
            return new[]
                {
                    (Name: "listview_trades_columnType", Width: 125),
                    (Name: "listview_trades_columnPair", Width: 125),
                    (Name: "listview_trades_columnSize", Width: 65),
                    (Name: "listview_trades_columnProfit", Width: 77),
                    (Name: "listview_trades_columnPrice", Width: 74),
                    (Name: "listview_trades_columnTP", Width: 72),
                    (Name: "listview_trades_columnSL", Width: 72),
                    (Name: "listview_trades_columnTrailing", Width: 72),
                    (Name: "listview_trades_columnTime", Width: 144),
                    (Name: "listview_trades_columnId", Width: 72),
                    (Name: "listview_trades_columnAccount", Width: 120)
                }
                .Select(c => new BetterListViewColumnHeader { Name = c.Name, Text = ReturnColumnAlias(c.Name), Width = c.Width })
                .ToList();
        }

        /// <summary>
        /// Default pair columns; uiUpdateCurrencyListView uses TryGetValue for the spread, bid and
        /// ask columns, so a layout without some of them only leaves those cells unwritten.
        /// </summary>
        private List<BetterListViewColumnHeader> InitialPairColumns()
        {
            return new[]
                {
                    (Name: "listview_pairs_columnPair", Width: 107),
                    (Name: "listview_pairs_columnSpread", Width: 57),
                    (Name: "listview_pairs_columnBid", Width: 61),
                    (Name: "listview_pairs_columnAsk", Width: 61)
                }
                .Select(c => new BetterListViewColumnHeader { Name = c.Name, Text = ReturnColumnAlias(c.Name), Width = c.Width })
                .ToList();
        }


        /// <summary>
        /// Rebuilds the account columns from the saved layout in the stored order, or from the
        /// defaults when nothing is saved.
        /// </summary>
        private void LoadListviewAccountColumnsFromSettings()
        {
            listview_accounts.BeginUpdate();
            listview_accounts.Columns.Clear();

            // Only null falls back to the defaults; a saved empty list gives a list view with no
            // columns.
            if (MySettings.CurrentSettings.HomeSettings.Lists.AccountColumns == null)
            {
                listview_accounts.Columns.AddRange(InitialAccountColumns());
            }
            else
            {
                // Each saved entry becomes a column with its saved width and its header text taken
                // again from ReturnColumnAlias, so the header follows the current language rather
                // than a stored label.
                foreach (var orderCol in MySettings.CurrentSettings.HomeSettings.Lists.AccountColumns)
                {
                    var col = new BetterListViewColumnHeader
                    {
                        Name = orderCol.Name,
                        Text = ReturnColumnAlias(orderCol.Name),
                        Width = orderCol.Width
                    };
                    listview_accounts.Columns.Add(col);
                }
            }
            listview_accounts.EndUpdate();
        }

        /// <summary>
        /// Same rebuild as the account loader, reading the trade layout; a saved layout must
        /// contain every column name uiUpdateTradeList reads.
        /// </summary>
        private void LoadListviewTradeColumnsFromSettings()
        {
            listview_trades.BeginUpdate();
            listview_trades.Columns.Clear();

            // Only null falls back to the defaults; a saved empty list gives a list view with no
            // columns.
            if (MySettings.CurrentSettings.HomeSettings.Lists.TradeColumn == null)
            {
                listview_trades.Columns.AddRange(InitialTradeColumns());
            }
            else
            {
                foreach (var orderCol in MySettings.CurrentSettings.HomeSettings.Lists.TradeColumn)
                {
                    var col = new BetterListViewColumnHeader
                    {
                        Name = orderCol.Name,
                        Text = ReturnColumnAlias(orderCol.Name),
                        Width = orderCol.Width
                    };
                    listview_trades.Columns.Add(col);
                }
            }
            listview_trades.EndUpdate();
        }

        #endregion
    }
}
