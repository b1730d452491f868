/*
 * Builds and maintains the rows and columns of the main form's three list views (accounts, trades
 * and currency pairs), and fills the quick pair combobox and the pair search autocomplete. The
 * Reset methods clear a view, reload its columns from settings and then refill it or recreate its
 * groups. The item-create methods take a columnMap from column name to cell index, fill parallel
 * text and icon arrays, and turn them into one row whose Tag holds the source object. The
 * return*Item methods later find rows again by reading that Tag. Everything reads shared state
 * from MySettings.CurrentSettings, MyLanguage.CurrentLanguage, MyBrokers and MyCurrencies. Pair
 * groups are matched by their localized header text, so LoadPairGroups must run under the current
 * language before pair rows are created.
 */
using ComponentOwl.BetterListView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelsaTec.Extensions;
using PelsaTec.Helpers;
using PelsaTec.Languages;
using PelsaTec.Oracle;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Oracle.TradeLibrary.Order;
using renlavik.Icons.Action;
using renlavik.Icons.Toolbar;
using go.ui.Forms;

namespace PelsaTec
{
	public partial class FormMain : DarkForm
	{
        #region Module Help Function

        /// <summary>
        /// Rebuilds the pair columns from saved settings, falling back to InitialPairColumns when
        /// nothing is saved. The saved list order becomes the column order, and each column keeps
        /// its saved name and width. Header text comes from ReturnColumnAlias, so a saved name it
        /// does not know gets an empty header.
        /// </summary>
        private void LoadListviewPairColumnsFromSettings()
        {

            // BeginUpdate and EndUpdate bracket the rebuild so the view redraws once instead of
            // after each column; EndUpdate must still be reached if this code is changed.
            listview_pairs.BeginUpdate();
            listview_pairs.Columns.Clear();

            if (MySettings.CurrentSettings.HomeSettings.Lists.PairsColumn == null)
            {
                // Only a null list triggers the defaults; a saved but empty list leaves the view
                // with no columns.
                listview_pairs.Columns.AddRange(InitialPairColumns());
            }
            else
            {
                foreach (var column in MySettings.CurrentSettings.HomeSettings.Lists.PairsColumn)
                {
                    var headerFromSettings = new BetterListViewColumnHeader
                    {
                        Name = column.Name,
                        Text = ReturnColumnAlias(column.Name),
                        Width = column.Width
                    };

                    listview_pairs.Columns.Add(headerFromSettings);
                }
            }
            listview_pairs.EndUpdate();
        }

        private OrderEnums.OrderType GetCheckedOrderTypeLocal()
        {
            // The first checked box in this order decides the type. If none of these six is
            // checked, the result is Unknown.
            if (checkbox_order_BuyMarket.Checked) return OrderEnums.OrderType.Buy_Market;
            if (checkbox_order_BuyLimit.Checked) return OrderEnums.OrderType.Buy_Limit;
            if (checkbox_order_BuyStop.Checked) return OrderEnums.OrderType.Buy_Stop;
            if (checkbox_order_SellMarket.Checked) return OrderEnums.OrderType.Sell_Market;
            if (checkbox_order_SellLimit.Checked) return OrderEnums.OrderType.Sell_Limit;
            if (checkbox_order_SellStop.Checked) return OrderEnums.OrderType.Sell_Stop;
            return OrderEnums.OrderType.Unknown;
        }

        /// <summary>
        /// Linear search that returns the first group whose header equals the given text, using
        /// ordinal, case-sensitive comparison, or null when none matches. Headers are localized, so
        /// the search text must come from the current language.
        /// </summary>
        private BetterListViewGroup FindGroupByHeader(BetterListView listView, string header)
        {
            foreach (BetterListViewGroup group in listView.Groups)
            {
                if (group.Header == header)
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the SelectedTradeListItems collection instance itself, so a caller that changes
        /// it changes the form's selection collection too.
        /// </summary>
        private ObservableCollection<OrderDetail> ReturnSelectedOrders()
        {
            return SelectedTradeListItems;
        }

        /// <summary>
        /// Every selected item must belong to a group, because Group.Index is read without a null
        /// check.
        /// </summary>
        public bool AreSelectedItemsInSameGroup(BetterListView listView)
        {
            // Check if there are at least 2 selected items
            if (listView.SelectedItems.Count < 2)
            {
                // If there are less than 2 selected items, they are considered to be in the same group
                return true;
            }

            // Get the index of the group of the first selected item
            int firstGroupIndex = listView.SelectedItems[0].Group.Index;

            // Iterate over the rest of the selected items
            for (int i = 1; i < listView.SelectedItems.Count; i++)
            {
                // If the group index of the current selected item is not the same as the group index of the first selected item,
                // the selected items are not in the same group
                if (listView.SelectedItems[i].Group.Index != firstGroupIndex)
                {
                    return false;
                }
            }

            // If the function hasn't returned false by now, all selected items are in the same group
            return true;
        }

        /// <summary>
        /// Maps a column's control name to its header text in the current language, covering names
        /// from the accounts, trades and pairs lists. Both listview_accounts_columnUnrealizedPL and
        /// listview_trades_columnProfit resolve to the same UnrealizedPL label.
        /// </summary>
        private string ReturnColumnAlias(string column)
        {
            switch (column)
            {
                case "listview_accounts_columnAccountAlias":
                    return MyLanguage.CurrentLanguage.WindowHome.Name;
                case "listview_accounts_columnBrokerName":
                    return MyLanguage.CurrentLanguage.GeneralAppLabels.Provider;
                case "listview_accounts_columnBalance":
                    return MyLanguage.CurrentLanguage.WindowHome.Balance;
                case "listview_accounts_columnFreeMargin":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.FreeMargin;
                case "listview_accounts_columnUnrealizedPL":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.UnrealizedPL;
                case "listview_accounts_columnTradeCount":
                    return MyLanguage.CurrentLanguage.WindowHome.Trades;
                case "listview_accounts_columnPendingCount":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Pending;
                case "listview_trades_columnType":
                    return MyLanguage.CurrentLanguage.WindowHome.Type;
                case "listview_trades_columnPair":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Instrument;
                case "listview_trades_columnSize":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Size;
                case "listview_trades_columnTrailing":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Trailing;
                case "listview_trades_columnProfit":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.UnrealizedPL;
                case "listview_trades_columnPrice":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Price;
                case "listview_trades_columnTP":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.TP;
                case "listview_trades_columnSL":
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.SL;
                case "listview_trades_columnTime":
                    return MyLanguage.CurrentLanguage.WindowHome.Time;
                case "listview_trades_columnAccount":
                    return MyLanguage.CurrentLanguage.WindowHome.Subaccount;
                case "listview_trades_columnId":
                    return MyLanguage.CurrentLanguage.WindowHome.Id;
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
                // An unknown column name yields an empty header instead of an exception.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Clears and recreates the three pair groups in a fixed order: Watching, Favorites,
        /// Others. Each group's expanded state comes from settings, and a null setting means
        /// collapsed. BetterListViewItemCreatePair finds these groups by their header text, not by
        /// Name.
        /// </summary>
        private void LoadPairGroups()
        {
            listview_pairs.Groups.Clear();

            var groupWatching = new BetterListViewGroup
            {
                Header = MyLanguage.CurrentLanguage.WindowHome.Watching,
                Image = Toolbar16.fxgp_watch_16,
                Name = "listview_pairs_GroupWatching",
                IsExpanded = MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairWatchingExpanded ?? false
            };
            listview_pairs.Groups.Add(groupWatching);
            var groupFavorite = new BetterListViewGroup
            {
                Header = MyLanguage.CurrentLanguage.WindowHome.Favorites,
                Image = Action16.fxgp_favorite_16,
                Name = "listview_pairs_GroupFavorite",
                IsExpanded = MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairFavoriteExpanded ?? false
            };
            listview_pairs.Groups.Add(groupFavorite);

            var groupOthers = new BetterListViewGroup
            {
                Header = MyLanguage.CurrentLanguage.WindowHome.Others,
                Image = Toolbar16.fxgp_currency_16,
                Name = "listview_pairs_GroupOther",
                IsExpanded = MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairOtherExpanded ?? false
            };
            listview_pairs.Groups.Add(groupOthers);
        }

        #endregion

        #region Reset Listviews

        /// <summary>
        /// Reloads the account columns, then clears the view and shows it ungrouped with
        /// checkboxes, before uiUpdateAccountList refills it. The checkboxes show each account's
        /// Favorite flag, which BetterListViewItemCreateAccount copies into Checked.
        /// </summary>
        public void ResetAccountListview()
        {
            LoadListviewAccountColumnsFromSettings();
            listview_accounts.CheckBoxes = BetterListViewCheckBoxes.Enabled;
            listview_accounts.Groups.Clear();
            listview_accounts.Items.Clear();
            listview_accounts.ColumnsVisible = true;
            listview_accounts.ShowGroups = false;
            uiUpdateAccountList();
        }

        /// <summary>
        /// Grouping in the trade list follows the Mixed filter toolbar button at the time of the
        /// reset; the view shows groups only while that button is checked.
        /// </summary>
        public void ResetTradeListview()
        {
            LoadListviewTradeColumnsFromSettings();
            listview_trades.Groups.Clear();
            listview_trades.Items.Clear();
            listview_trades.ColumnsVisible = true;
            listview_trades.ShowGroups = toolstrip_trades_FilterView_Mixed.Checked;
            uiUpdateTradeList();
        }

        /// <summary>
        /// Leaves the pair view with columns and the three empty groups and adds no rows itself.
        /// The Groups.Clear here is repeated inside LoadPairGroups.
        /// </summary>
        public void ResetInstrumentListview()
        {
            LoadListviewPairColumnsFromSettings();
            listview_pairs.Groups.Clear();
            listview_pairs.Items.Clear();

            listview_pairs.ColumnsVisible = true;
            listview_pairs.ShowGroups = true;
            LoadPairGroups();
        }

        /// <summary>
        /// Does nothing unless both an account and a currency are selected, so in that case the old
        /// combobox entries and autocomplete list stay as they were. Otherwise it rebuilds both
        /// from the selected account's pairs, each with a merged flag icon drawn with offset 33.
        /// </summary>
        public void uiUpdateCurrencyQuickSelect()
        {
            if (MyBrokers.SelectedAccount != null && MyCurrencies.SelectedCurrency != null)
            {
                combobox_orders_QuickPair.Items.Clear();
                // Clear the existing AutoComplete items
                textbox_PairMain_SearchText.AutoCompleteCustomSource.Clear();

                // Filters by account Id and sorts by instrument.displayName, while the text shown
                // and matched is the pair's own displayName.
                foreach (var c in MyCurrencies.CurrencyList.Where(c => c.BrokerAccount.Id == MyBrokers.SelectedAccount.Id).OrderBy(c => c.instrument.displayName).ToList())
                {
                    // Get the top and bottom images from the CurrencyImageHelper
                    Image bottomImage;
                    Image topImage = CurrencyImageHelper.GetCurrencyPairImages(c.displayName, out bottomImage, 16);

                    // Merge images with specified offset
                    Image mergedImages = PelsaTec.Helpers.ImageHelper.MergeImagesWithFullUnderlay(topImage, bottomImage, 33, 16, 16);

                    // Add the item to the combobox with overlaid images
                    combobox_orders_QuickPair.Items.Add(new go.ui.Controls.ComboBoxItemWithImage(c.displayName, mergedImages));

                    // Add to the AutoComplete data source
                    textbox_PairMain_SearchText.AutoCompleteCustomSource.Add(c.displayName);


                    // Selects the entry whose name matches the selected currency. If several
                    // entries match, the last one wins, because each match overwrites
                    // SelectedIndex.
                    if (MyCurrencies.SelectedCurrency != null && c.displayName == MyCurrencies.SelectedCurrency.displayName)
                    {
                        combobox_orders_QuickPair.SelectedIndex = combobox_orders_QuickPair.Items.Count - 1;
                    }
                }

                // Fallback when no entry matched: with three pairs and no match, SelectedIndex is
                // still -1 after the loop and is set to 0. When index 0 is already selected,
                // setting it again changes nothing.
                if (combobox_orders_QuickPair.SelectedIndex <= 0)
                {
                    if (combobox_orders_QuickPair.Items.Count > 0)
                    {
                        combobox_orders_QuickPair.SelectedIndex = 0;
                    }
                }
            }

        }


        #endregion

        #region TradeListview

        /// <summary>
        /// Scans the trade rows for the one whose Tag has the same order Id and the same
        /// BrokerAccountId, so an order with the same Id under another account does not match. Rows
        /// with a null Tag are skipped, and the method returns null when nothing matches.
        /// </summary>
        public BetterListViewItem returnTradeItem(OrderDetail orderDetail)
        {
            foreach (BetterListViewItem existingItem in listview_trades.Items)
            {
                var item = (OrderDetail)existingItem.Tag;
                if (item != null)
                {
                    if (item.Id == orderDetail.Id && item.BrokerAccountId == orderDetail.BrokerAccountId)
                    {
                        return existingItem;
                    }
                }
            }
            return null;
        }

        #endregion

        #region AccountListview

        /// <summary>
        /// Matches account rows on Id alone. Every row's Tag must be a non-null BrokerAccount,
        /// because the cast and .Id are used without a check.
        /// </summary>
        public BetterListViewItem returnBrokerItem(BrokerAccount brokerDetail)
        {
            foreach (BetterListViewItem existingItem in listview_accounts.Items)
            {
                if (((BrokerAccount)existingItem.Tag).Id == brokerDetail.Id)
                {
                    return existingItem;
                }
            }
            return null;
        }

        #endregion

        #region PairListview

        /// <summary>
        /// Matches pair rows on displayName only, so when the same pair appears more than once, the
        /// first row in item order is returned.
        /// </summary>
        public BetterListViewItem returnPairItem(CurrencyPairInfo pairDetail)
        {
            foreach (BetterListViewItem existingItem in listview_pairs.Items)
            {
                if (((CurrencyPairInfo)existingItem.Tag).displayName == pairDetail.displayName)
                {
                    return existingItem;
                }
            }
            return null;
        }

        #endregion

        #region Item Create

        /// <summary>
        /// Adds one pair row to listView when its group is visible. The group is Watching if any
        /// current broker holds an order on this instrument's displayName, Favorites if the name is
        /// in FavoritePairs, and Others otherwise. Others rows are added only when showOtherPairs
        /// is true; null counts as false.
        /// </summary>
        private void BetterListViewItemCreatePair(BetterListView listView, BrokerAccount brokerAccount, CurrencyPairInfo currency, Dictionary<string, int> columnMap)
        {
            // The groups are always looked up in listview_pairs by localized header. If
            // LoadPairGroups has not run under the current language, these lookups return null and
            // the row gets no group.
            var groups = listview_pairs.Groups.Cast<BetterListViewGroup>().ToList();
            var watchingGroup = groups.FirstOrDefault(g => g.Header == MyLanguage.CurrentLanguage.WindowHome.Watching);
            var favoriteGroup = groups.FirstOrDefault(g => g.Header == MyLanguage.CurrentLanguage.WindowHome.Favorites);
            var othersGroup = groups.FirstOrDefault(g => g.Header == MyLanguage.CurrentLanguage.WindowHome.Others);
            BetterListViewGroup group = othersGroup;

            if (MyBrokers.CurrentBrokers.Any(b => b.Orders.Any(o => o.Instrument.displayName == currency.displayName)))
            {
                group = watchingGroup;
            }
            else if (MySettings.CurrentSettings.GeneralSettings.FavoritePairs.Contains(currency.displayName))
            {
                group = favoriteGroup;
            }
            else
            {
                group = othersGroup;
            }

            if (group == othersGroup && MySettings.CurrentSettings.HomeSettings.showOtherPairs != true)
            {
                return; // Skip adding this item
            }

            // The values in columnMap must be distinct indexes from 0 to Count-1. A larger index
            // throws IndexOutOfRangeException, and a repeated index lets a later column overwrite
            // an earlier cell. Keys the switch does not know leave an empty text and a null icon.
            string[] itemTexts = new string[columnMap.Count];
            Image[] itemIcons = new Image[columnMap.Count];

            foreach (var column in columnMap)
            {
                string text = "";
                Image icon = null;

                switch (column.Key)
                {
                    case "listview_pairs_columnPair":
                        text = currency.displayName;
                        // Get the top and bottom images from the CurrencyImageHelper
                        Image bottomImage;
                        // The pair cell uses merge offset 50, unlike the 33 used for the quick
                        // select combobox.
                        Image topImage = CurrencyImageHelper.GetCurrencyPairImages(currency.displayName, out bottomImage, 16);

                        // Merge images with specified offset
                        Image mergedImages = PelsaTec.Helpers.ImageHelper.MergeImagesWithFullUnderlay(topImage, bottomImage, 50, 16, 16);
                        icon = mergedImages;

                        break;
                    case "listview_pairs_columnSpread":
                        // The spread needs both a first bid and a first ask; if either list is
                        // empty, the cell stays blank. The "0.0" format keeps one decimal, so a
                        // spread of 1.27 shows as 1.3.
                        if (currency.price.bids.Count == 0 || currency.price.asks.Count == 0) break;
                        text = CalculationHelper.CalculatePipSpread(currency.price.bids[0].price, currency.price.asks[0].price).ToString("0.0");
                        break;
                    case "listview_pairs_columnBid":
                        // Bid and ask show the first entry of their price list in default number
                        // format, or blank when that list is empty.
                        if (currency.price.bids.Count == 0) break;
                        text = currency.price.bids[0].price.ToString();
                        break;
                    case "listview_pairs_columnAsk":
                        if (currency.price.asks.Count == 0) break;
                        text = currency.price.asks[0].price.ToString();
                        break;
                }
                itemTexts[column.Value] = text;
                itemIcons[column.Value] = icon;
            }

            // Create the BetterListViewItem using the pair column's text
            var itemIndex = columnMap["listview_pairs_columnPair"];
            // columnMap must contain listview_pairs_columnPair, or the index lookup just above
            // throws KeyNotFoundException. That cell becomes the item's own text and image
            // wherever its index sits.
            var currencyItem = new BetterListViewItem(itemTexts[itemIndex])
            {
                Image = itemIcons[itemIndex],
                Tag = currency,
                Group = group
            };

            // Add subitems for the remaining columns
            for (int i = 0; i < itemTexts.Length; i++)
            {
                // The other cells become subitems in index order. For example, with Bid at 0, Ask
                // at 1 and Pair at 2, the item text is the pair and the subitems are Bid, then
                // Ask.
                if (i != itemIndex)
                {
                    BetterListViewSubItem subItem = new BetterListViewSubItem(itemTexts[i]);
                    if (itemIcons[i] != null) subItem.Image = itemIcons[i];
                    currencyItem.SubItems.Add(subItem);
                }
            }

            listView.Items.Add(currencyItem);
        }

        /// <summary>
        /// Builds one account row from columnMap and adds it to listView. Unlike the pair version,
        /// the cell at index 0 always becomes the item text, whichever column it holds, and the
        /// checkbox mirrors the account's Favorite flag.
        /// </summary>
        private void BetterListViewItemCreateAccount(BetterListView listView, BrokerAccount brokerAccount, Dictionary<string, int> columnMap)
        {
            string[] itemTexts = new string[columnMap.Count];
            Image[] itemIcons = new Image[columnMap.Count];

            foreach (var column in columnMap)
            {
                string text = "";
                Image icon = null;

                // Only Oanda and Csv accounts fill any cells. For other provider types every
                // column stays empty, and Csv fills only alias and broker name. An account whose
                // summary has not arrived yet leaves its money cells empty.
                if (brokerAccount.Broker.ProviderType == ProviderType.Oanda)
                {
                    switch (column.Key)
                    {
                        case "listview_accounts_columnAccountAlias":
                            text = brokerAccount.Alias;
                            // MyBrokers.SelectedAccount must be set when an Oanda row is built,
                            // because its Id is read here. The selected account's image gets the
                            // favorite star merged under it with offset 33.
                            if (brokerAccount.Id == MyBrokers.SelectedAccount.Id)
                            {
                                icon = PelsaTec.Helpers.ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(brokerAccount.Image), Action16.fxgp_favorite_16, 33, 16, 16);
                            }
                            else
                            {
                                icon = ImageHelper.ByteArrayToImage(brokerAccount.Image);
                            }

                            break;
                        case "listview_accounts_columnBrokerName":
                            text = brokerAccount.Broker.Name;
                            break;
                        // Money columns are formatted in the account's BaseCurrency through
                        // FormatAsCurrency, while the two count columns use plain ToString.
                        case "listview_accounts_columnBalance" when brokerAccount.Summary != null:
                            text = brokerAccount.Summary.balance.FormatAsCurrency(brokerAccount.BaseCurrency);
                            break;
                        case "listview_accounts_columnFreeMargin" when brokerAccount.Summary != null:
                            text = brokerAccount.Summary.marginAvailable.FormatAsCurrency(brokerAccount.BaseCurrency);
                            break;
                        case "listview_accounts_columnUnrealizedPL" when brokerAccount.Summary != null:
                            text = brokerAccount.Summary.unRealizedPL.FormatAsCurrency(brokerAccount.BaseCurrency);
                            break;
                        case "listview_accounts_columnTradeCount" when brokerAccount.Summary != null:
                            text = brokerAccount.Summary.openTradeCount.ToString();
                            break;
                        case "listview_accounts_columnPendingCount" when brokerAccount.Summary != null:
                            text = brokerAccount.Summary.pendingOrderCount.ToString();
                            break;
                    }
                }
                else if (brokerAccount.Broker.ProviderType == ProviderType.Csv)
                {
                    switch (column.Key)
                    {
                        case "listview_accounts_columnAccountAlias":
                            text = brokerAccount.Alias;
                            icon = ImageHelper.ByteArrayToImage(brokerAccount.Image);
                            break;
                        case "listview_accounts_columnBrokerName":
                            // For Csv accounts, the broker column shows Broker.Provider, whereas
                            // Oanda rows show Broker.Name.
                            text = brokerAccount.Broker.Provider;
                            break;
                    }
                }

                itemTexts[column.Value] = text;
                itemIcons[column.Value] = icon;
            }

            // Create the BetterListViewItem using the first column's text
            var brokerItem = new BetterListViewItem(itemTexts[0])
            {
                Image = itemIcons[0],
                Tag = brokerAccount,
                Checked = brokerAccount.Favorite
            };

            // Add subitems for the remaining columns
            for (int i = 1; i < itemTexts.Length; i++)
            {
                // Cells 1 to Count-1 become subitems in index order, and an icon is set only where
                // the cell has one.
                BetterListViewSubItem subItem = new BetterListViewSubItem(itemTexts[i]);
                if (itemIcons[i] != null) subItem.Image = itemIcons[i];
                brokerItem.SubItems.Add(subItem);
            }

            // The row is added to the listView argument with no group set, which matches the
            // ungrouped view that ResetAccountListview sets up.
            listView.Items.Add(brokerItem);
        }

        #endregion
    }
}
