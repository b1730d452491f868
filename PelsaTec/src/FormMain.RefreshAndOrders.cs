/*
 * Keeps the main form's broker accounts in step with their providers and lets the user create and
 * modify trades from the order panel. A polling timer tick passes enabled favourite brokers to
 * Initialize_Changes, and InitializeBrokerChanges merges an OANDA account's incremental changes
 * into its summary and order list, or refreshes signals for IBKR, then redraws the lists and
 * refreshes stale prices. CreateOrder and UpdateTrade read the order panel's controls into an
 * OrderDetail, run it through validation, warnings and a market-hours prompt, and send it through
 * Operations. Rejections, order results and provider errors are reported through
 * ExecuteTradeAsyncResponseTimer, which shows them on the status strip for a short time and logs
 * failures.
 */
using BriveBex.OrderWarnings;
using BriveBex.Properties;
using PelsaTec;
using PelsaTec.Interop;
using PelsaTec.Interop.Logging;
using PelsaTec.Languages;
using PelsaTec.Oracle;
using PelsaTec.Oracle.Framework;
using PelsaTec.Oracle.Framework.Factories;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Interop.Helpers;
using PelsaTec.Oracle.Interop.MarketHours;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Oracle.TradeLibrary.Instrument;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Pricing;
using PelsaTec.Oracle.TradeLibrary.Transaction;
using PelsaTec.Themes;
using go.ui.Forms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using UpdateStatus = PelsaTec.Oracle.TradeLibrary.Order.UpdateStatus;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class FormMain : DarkForm
    {
        #region Methods
        #region Get Refresh

        /// <summary>
        /// Runs one incremental sync for a single account and does not throw: any exception,
        /// including one from the provider call, goes to HandleProviderError, which halts the
        /// account and shows the message. For OANDA it asks only for changes after the summary's
        /// lastTransactionID, so the summary must already be loaded. With no summary nothing is
        /// fetched, but the lists are still redrawn and the stale-price check still runs.
        /// </summary>
        private async Task InitializeBrokerChanges(BrokerAccount brokerAccount)
        {
            try
            {
                if (brokerAccount.Broker.ProviderType == ProviderType.OANDA)
                {
                    if (brokerAccount.Summary != null)
                    {
                        Oracle.TradeLibrary.REST.AccountChangesResponse accountChangesResponse = await Operations.GetAccountChanges(brokerAccount, brokerAccount.Summary.lastTransactionID);

                        // Returns before any account state is touched when IfDownShutDown reports
                        // true, so nothing from this response is applied.
                        if (IfDownShutDown())
                        {
                            return;
                        }

                        // Captured before the summary's id is overwritten below; a moved
                        // transaction id counts as a change even if every change list comes back
                        // empty.
                        bool update = brokerAccount.Summary.lastTransactionID != accountChangesResponse.lastTransactionID;

                        // The state's pending orders carry the current trailing stop value; each
                        // is matched by id against the trailing stop attached to a local order,
                        // and the inner loop stops at the first match.
                        foreach (var o in accountChangesResponse.state.orders)
                        {
                            foreach (OrderDetail order in brokerAccount.Orders)
                            {
                                if (order.TrailingStopLossDetails != null)
                                {
                                    if (order.TrailingStopLossDetails.id == o.id)
                                    {
                                        order.TrailingStopLossDetails.trailingStopValue = o.trailingStopValue;
                                        break;
                                    }
                                }
                            }
                        }

                        // The whole state replaces the old one, and the new transaction id becomes
                        // the starting point for the next poll, so each poll only sees changes
                        // made since this one.
                        brokerAccount.State = accountChangesResponse.state;
                        brokerAccount.Summary.lastTransactionID = accountChangesResponse.lastTransactionID;
                        brokerAccount.Summary.unRealizedPL = accountChangesResponse.state.unRealizedPL;
                        brokerAccount.Summary.marginAvailable = accountChangesResponse.state.marginAvailable;
                        brokerAccount.Summary.marginUsed = accountChangesResponse.state.marginUsed;

                        // Ids must be unique within the account's order list: a duplicate makes
                        // ToDictionary throw, which ends in the catch below.
                        var ordersById = brokerAccount.Orders.ToDictionary(x => x.Id, x => x);

                        // Only trades already in the local list get their unrealized profit
                        // updated; unknown trade ids are skipped.
                        foreach (var trade in accountChangesResponse.state.trades)
                        {
                            if (ordersById.TryGetValue(trade.id, out var orderDetail))
                            {
                                orderDetail.UnrealizedPL = trade.unRealizedPL;
                                orderDetail.UnrealizedPL = trade.unRealizedPL;
                            }
                        }

                        var changes = accountChangesResponse.changes;
                        // True when any change list is non-empty; together with the transaction id
                        // check it decides whether the heavier refresh below runs.
                        bool update2 = changes.ordersCancelled.Count > 0 || changes.ordersCreated.Count > 0 || changes.ordersFilled.Count > 0 ||
                                       changes.ordersTriggered.Count > 0 || changes.tradesClosed.Count > 0 || changes.tradesOpened.Count > 0 ||
                                       changes.tradesReduced.Count > 0 || changes.transactions.Count > 0;

                        if (update2 || update)
                        {
                            // Closed trades are dropped from the local list by id before created
                            // orders are applied.
                            foreach (var closed in changes.tradesClosed)
                            {
                                brokerAccount.Orders.RemoveAll(x => x.Id == closed.id);
                            }

                            // A created order only updates a local order that already has its id;
                            // created orders with no local match are skipped. Limit and stop
                            // orders copy their on-fill take profit and stop loss, price, units
                            // and create time; other order types only get the empty defaults
                            // below.
                            foreach (var ordersCreated in changes.ordersCreated)
                            {
                                int openedId = (int)ordersCreated.id;
                                OrderDetail orderDetail = brokerAccount.Orders.FirstOrDefault(o => o.Id == openedId);

                                if (orderDetail != null)
                                {
                                    if (ordersCreated is LimitOrder limitOrder)
                                    {
                                        orderDetail.TakeProfitDetails = limitOrder.takeProfitOnFill;
                                        orderDetail.StopLossDetails = limitOrder.stopLossOnFill;
                                        // The order keeps the created order's id (the one the
                                        // lookup above used), not that of the order it replaced.
                                        orderDetail.Id = limitOrder.id;
                                        orderDetail.EntryPrice = limitOrder.price;
                                        orderDetail.VolumeSize = limitOrder.units;
                                        // https://developer.oanda.com/rest-live-v20/primitives-df/#DateTime
                                        if (DateTime.TryParse(limitOrder.createTime, out DateTime createTime))
                                        {
                                            orderDetail.ExecutedDateTime = createTime;
                                        }
                                    }
                                    else if (ordersCreated is StopOrder stopOrder)
                                    {
                                        orderDetail.TakeProfitDetails = stopOrder.takeProfitOnFill;
                                        orderDetail.StopLossDetails = stopOrder.stopLossOnFill;
                                        orderDetail.EntryPrice = stopOrder.price;
                                        orderDetail.Id = stopOrder.id;
                                        orderDetail.VolumeSize = stopOrder.units;
                                        // https://developer.oanda.com/rest-live-v20/primitives-df/#DateTime
                                        if (DateTime.TryParse(stopOrder.createTime, out var dt))
                                        {
                                            orderDetail.ExecutedDateTime = dt;
                                        }
                                    }

                                    // Missing take profit or stop loss details are replaced with
                                    // empty objects because UpdateTrade reads their price without
                                    // a null check.
                                    if (orderDetail.TakeProfitDetails is null)
                                    {
                                        orderDetail.TakeProfitDetails = new TakeProfitDetails();
                                    }

                                    if (orderDetail.StopLossDetails is null)
                                    {
                                        orderDetail.StopLossDetails = new StopLossDetails();
                                    }
                                }
                            }

                            // Summary and the trade and order lists are reloaded only when the
                            // transaction id moved or a change list was non-empty.
                            await Initialize_AccountSummary(brokerAccount);
                            await Initialize_RefreshAccountTradesOrOrders(brokerAccount);
                        }
                    }
                }
                else if (brokerAccount.Broker.ProviderType == ProviderType.IBKR)
                {
                    await Initialize_RefreshSignals(brokerAccount);
                }

                // The lists and status are redrawn after every pass that gets this far, whether or
                // not anything changed, and for every provider type.
                uiUpdateTradeList(false);
                uiUpdateAccountList(false);
                updateStatus();

                // Prices are refreshed only for the account being synced, even though the helper
                // returns stale ids for all accounts. With the two-minute limit, a pair last
                // refreshed three minutes ago marks its account for refresh.
                if (!MyCurrencies.SuspendUpdates)
                {
                    var staleIds = GetStaleBrokerAccountIds(PelsaTec.Oracle.Helpers.MyCurrencies.CurrencyList, TimeSpan.FromMinutes(2));
                    if (staleIds.Contains(brokerAccount.Id))
                    {
                        await Initialize_AccountGetCurrencyPrices(brokerAccount, true);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleProviderError(ex, brokerAccount, MyLogger.LogActionType.OnlyLog);
            }
        }

        /// <summary>
        /// Returns each account id owning at least one pair whose price has never been refreshed or
        /// was refreshed more than maxAge ago, each id once. The comparison is strict: with maxAge
        /// two minutes, an age of exactly two minutes is still fresh and 2:01 is stale. Ages are
        /// measured against UtcNow, so LastPriceRefresh must be stored in UTC for them to be right,
        /// and every pair needs a BrokerAccount.
        /// </summary>
        public static List<string> GetStaleBrokerAccountIds(List<CurrencyPairInfo> currencyList, TimeSpan maxAge)
        {
            var now = DateTime.UtcNow;
            return currencyList
                .Where(c => !c.LastPriceRefresh.HasValue || (now - c.LastPriceRefresh.Value) > maxAge)
                .Select(c => c.BrokerAccount.Id)
                .Distinct()
                .ToList();
        }
        #endregion

        /// <summary>
        /// async void: it is started from the UI and cannot be awaited, so every rejection is shown
        /// on the status strip instead of being returned. Builds the order from the panel's current
        /// values and sends it only after all checks pass, in this order: FIFO opposing order,
        /// order validity, user confirmation, then market hours.
        /// </summary>
        private async void CreateOrder(Instrument instrument, BrokerAccount brokerAccount, Oracle.Enum.OrderEnums.OrderType orderType, decimal volume = decimal.Zero)
        {
            // A zero volume means the caller left it to the panel; a nonzero volume is used as
            // given.
            if (volume == decimal.Zero)
            {
                volume = numeric_orders_Volume.Value;
            }

            // Either the price or the pips checkbox enables take profit, but the price always
            // comes from the price field. With both unchecked the detail is still attached, marked
            // None, rather than left null.
            TakeProfitDetails tp_details = (!checkbox_orders_TPPrice.Checked && !checkbox_orders_TPPricePips.Checked)
                ? new TakeProfitDetails(instrument)
                {
                    action = UpdateStatus.None
                }
                : new TakeProfitDetails(instrument)
                {
                    price = numeric_orders_TPPrice.Value,
                    timeInForce = "GTC",
                    action = UpdateStatus.Modified
                };

            // The stop loss follows the same rule as the take profit above.
            StopLossDetails sl_details = (!checkbox_orders_SLPrice.Checked && !checkbox_orders_SLPricePips.Checked)
                ? new StopLossDetails(instrument)
                {
                    action = UpdateStatus.None
                }
                : new StopLossDetails(instrument)
                {
                    price = numeric_orders_SLPrice.Value,
                    timeInForce = "GTC",
                    action = UpdateStatus.Modified
                };

            OrderDetail order = new OrderDetail()
            {
                BrokerAccountId = brokerAccount.Id,
                Instrument = instrument,
                TakeProfitDetails = tp_details,
                StopLossDetails = sl_details,
                EntryPrice = numeric_orders_PairPrice.Value,
                OrderType = orderType,

                OrderAction = new OrderAction()
                {
                    TargetGroup = Oracle.Enum.OrderActionEnums.TargetGroup.AddTradeIntoBroker,
                    Activity = Oracle.Enum.OrderActionEnums.Activity.UpdateTradeSetup
                }
            };

            // Volume shown in anything other than units is multiplied by 100,000, so 0.5 in the
            // field becomes 50,000 units.
            order.VolumeSize = volume;
            if (numeric_orders_Volume.SuffixSymbol != MyLanguage.CurrentLanguage.GeneralMarketLabels.Units)
            {
                order.VolumeSize = order.VolumeSize * 100000;
            }

            // Sell orders carry negative units; the positive check keeps an already negative
            // volume from being flipped back, so selling 0.5 lots gives -50,000.
            if (OperationHelpers.IsSellOrder(order.OrderType) && order.VolumeSize > 0)
            {
                order.VolumeSize = -order.VolumeSize;
            }

            // Defaults to a market order and switches to pending when the order type is a pending
            // one.
            order.OrderAction.OrderTypeGroup = Oracle.Enum.OrderEnums.OrderTypeGroup.MarketOrder;

            if (OperationHelpers.isPendingOrder(order.OrderType))
            {
                order.OrderAction.OrderTypeGroup = Oracle.Enum.OrderEnums.OrderTypeGroup.PendingOrder;
            }

            // Each check fills message with its reason for refusing; the first refusal is shown
            // and ends the method.
            string message = string.Empty;
            if (!OrderWarnings.FifoOpposingOrderCheck(this, order, out message))
            {
                ExecuteTradeAsyncResponseTimer(message);
                return;
            }

            if (!OperationHelpers.OrderIsValidCheck(order, out message))
            {
                ExecuteTradeAsyncResponseTimer(message);
                return;
            }

            if (!OrderWarnings.OrderCreateUserWarning(this, out message))
            {
                ExecuteTradeAsyncResponseTimer(message);
                return;
            }

            // When the local market-hours check says the forex market is closed, the user may
            // still go ahead; only answering No cancels.
            if (!MarketState.ForexMarketCheckLocal())
            {
                if (DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowHome.MarketIsClosedConfirm, MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.No)
                {
                    message = MyLanguage.CurrentLanguage.WindowHome.MarketIsClosed;
                    ExecuteTradeAsyncResponseTimer(message);
                    return;
                }
            }

            // Nothing is shown when the call returns no results or the response helper yields
            // nothing to report.
            var results = await Operations.ExecuteOmniActionAsync(order);

            if (results.Count > 0)
            {
                var ret = OrderResponseHelper.HandleCreateOrderResponse(results);
                if (ret.Count > 0)
                {
                    ExecuteTradeAsyncResponseTimer(ret);
                }
            }
        }

        /// <summary>
        /// Sends only what differs from the existing trade: the copy carries id, account, type,
        /// instrument, entry price and signed volume, plus take profit and stop loss details that
        /// are null when unchanged. The existing order's TakeProfitDetails and StopLossDetails must
        /// be non-null, since their price is read directly, and a price of zero is taken to mean
        /// none is set. The modify call's result is not reported here.
        /// </summary>
        private async void UpdateTrade(OrderDetail order)
        {
            OrderDetail copied = new OrderDetail();
            copied.VolumeSize = order.VolumeSize;

            // Unlike CreateOrder there is no sign check, so the stored volume is negated as is for
            // sell orders.
            if (OperationHelpers.IsSellOrder(order.OrderType))
            {
                copied.VolumeSize = -copied.VolumeSize;
            }

            copied.Id = order.Id;
            copied.BrokerAccountId = order.BrokerAccountId;
            copied.OrderType = order.OrderType;
            copied.Instrument = order.Instrument;

            bool tp = checkbox_orders_TPPrice.Checked || checkbox_orders_TPPricePips.Checked;
            bool sl = checkbox_orders_SLPrice.Checked || checkbox_orders_SLPricePips.Checked;

            // With take profit checked: no existing price sends a new one marked Modified, a
            // different price sends a Replaced one, and the same price sends nothing. Example:
            // existing 1.1050 and field 1.1080 give Replaced at 1.1080.
            if (tp)
            {
                if (order.TakeProfitDetails.price == decimal.Zero) //If the take profit is new...
                {
                    copied.TakeProfitDetails = new TakeProfitDetails()
                    {
                        price = numeric_orders_TPPrice.Value,
                        timeInForce = "GTC",
                        action = UpdateStatus.Modified
                    };
                }
                else //Take profit is being modified...
                {
                    if (order.TakeProfitDetails.price != numeric_orders_TPPrice.Value) //If the take profit price has changed...
                    {
                        copied.TakeProfitDetails = new TakeProfitDetails()
                        {
                            price = numeric_orders_TPPrice.Value,
                            timeInForce = "GTC",
                            action = UpdateStatus.Replaced
                        };
                    }
                    else //If the take profit price hasn't changed...
                    {
                        copied.TakeProfitDetails = null;
                    }
                }
            }
            else //If the take profit value isn't checked...
            {
                // Unchecked with an existing price asks to cancel it; unchecked with no price
                // sends nothing.
                if (order.TakeProfitDetails.price != decimal.Zero) //If the take profit price is original...
                {
                    copied.TakeProfitDetails = new TakeProfitDetails()
                    {
                        action = UpdateStatus.CanCelOrder
                    };
                }
                else //If the take profit price is a previously canceled...
                {
                    copied.TakeProfitDetails = null;
                }
            }

            // The stop loss follows the same four cases as the take profit above.
            if (sl)
            {
                if (order.StopLossDetails.price == decimal.Zero) //If the stop loss is new...
                {
                    copied.StopLossDetails = new StopLossDetails()
                    {
                        price = numeric_orders_SLPrice.Value,
                        timeInForce = "GTC",
                        action = UpdateStatus.Modified
                    };
                }
                else //Stop loss is being modified...
                {
                    if (order.StopLossDetails.price != numeric_orders_SLPrice.Value) //If the stop loss price has changed...
                    {
                        copied.StopLossDetails = new StopLossDetails()
                        {
                            price = numeric_orders_SLPrice.Value,
                            timeInForce = "GTC",
                            action = UpdateStatus.Replaced
                        };
                    }
                    else //If the stop loss price hasn't changed...
                    {
                        copied.StopLossDetails = null;
                    }
                }
            }
            else //If the stop loss value isn't checked...
            {
                if (order.StopLossDetails.price != decimal.Zero) //If the stop loss price is original...
                {
                    copied.StopLossDetails = new StopLossDetails()
                    {
                        action = UpdateStatus.CanCelOrder
                    };
                }
                else //If the stop loss price is a previously canceled...
                {
                    copied.StopLossDetails = null;
                }
            }

            copied.EntryPrice = order.EntryPrice;

            string message = string.Empty;

            if (!OperationHelpers.OrderIsValidCheck(copied, out message))
            {
                ExecuteTradeAsyncResponseTimer(message);
                return;
            }

            // The reduce warning looks at all rows selected in the trade list, not only this
            // order.
            if (!OrderWarnings.OrderReduceUserWarning(this, SelectedTradeListItems.ToList(), out message))
            {
                ExecuteTradeAsyncResponseTimer(message);
                return;
            }

            if (!MarketState.ForexMarketCheckLocal())
            {
                if (DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowHome.MarketIsClosedConfirm, MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.YesNo) == DialogResult.No)
                {
                    ExecuteTradeAsyncResponseTimer("Market is closed");
                    return;
                }
            }

            await Operations.ExecuteTradeModifyAsync(copied);
        }

        /// <summary>
        /// Marks the account halted with the raw exception text as its status and shows the
        /// broker's name plus a readable error on the status strip. Token or authorization messages
        /// also flag the credentials as failed, and the maintenance message sets a fixed status
        /// text.
        /// </summary>
        private void HandleProviderError(Exception ex, BrokerAccount brokerAccount, MyLogger.LogActionType actionType)
        {
            string errorMessage = ex.Message;

            brokerAccount.Status = errorMessage;
            brokerAccount.Halted = true;

            if (ex.Message.Contains("You provided an invalid token for this provider") || ex.Message.Contains("Insufficient authorization"))
            {
                brokerAccount.Broker.Credentials.Success = false;
            }

            if (ex.Message.Contains("System under maintenance, please try again later."))
            {
                brokerAccount.Halted = true;
                brokerAccount.Status = "System under maintenance, please try again later.";
            }

            string errorCode = "";
            string errorText = ex.Message;
            try
            {
                // A message that looks like a JSON body is parsed for the provider's errorMessage;
                // if parsing fails or the field is missing, the raw exception text is shown. Parse
                // errors are swallowed so a malformed body doesn't stop the report.
                if (ex.Message.TrimStart().StartsWith("{"))
                {
                    var errorResponse = ErrorResponseFactory.Create(ex.Message);
                    errorCode = errorResponse?.errorCode ?? errorCode;
                    errorText = errorResponse?.errorMessage ?? errorText;
                }
            }
            catch { }

            ExecuteTradeAsyncResponseTimer(brokerAccount.Broker.Name + ": " + errorText);
        }

        /// <summary>
        /// Wraps a single message as one failed result, so this overload always shows the cancelled
        /// state and logs the message when it is non-empty.
        /// </summary>
        private void ExecuteTradeAsyncResponseTimer(string message, MyLogger.LogActionType logActionType = MyLogger.LogActionType.OnlyLog)
        {
            var results = new List<OrderResponseHelper.OrderResultInfo>()
            {
                new OrderResponseHelper.OrderResultInfo()
                {
                    OrderId = 0,
                    Success = false,
                    BrokerAlias = "",
                    ErrorMessage = message
                }
            };

            ExecuteTradeAsyncResponseTimer(results, logActionType);
        }

        /// <summary>
        /// Shows the combined outcome of a batch of order results on the status strip for 9.5
        /// seconds, after which the strip returns to the gray activity icon. The single timer is
        /// created on first use and reused; each new call stops it so the countdown restarts from
        /// the latest outcome.
        /// </summary>
        private void ExecuteTradeAsyncResponseTimer(List<OrderResponseHelper.OrderResultInfo> results, MyLogger.LogActionType logActionType = MyLogger.LogActionType.OnlyLog)
        {
            // Stop and cleanup any previous timer
            if (statusResetTimer == null)
            {
                statusResetTimer = new Timer();
                statusResetTimer.Tick += (s, e) =>
                {
                    statusstrip_statusList.Image = renlavik.Icons.App.App16.fxgp_res_timer_gray;
                    statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    statusstrip_statusList.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
                    statusResetTimer.Stop();
                };
            }
            else
            {
                statusResetTimer.Stop();
            }

            // Failure wins over messages, and messages over plain success: one failed result among
            // successes shows the cancelled state. An empty list shows success, and a successful
            // result with an empty but non-null message still selects the View state.
            bool anyError = results.Any(r => !r.Success);
            bool anyMessage = results.Any(r => r.ErrorMessage != null);

            statusstrip_statusList.Visible = true;
            statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            if (anyError)
            {
                statusstrip_statusList.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ActionCancelled;
                statusstrip_statusList.ForeColor = MyAppTheme.Text.Hot;
                statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.fxgp_warning_16;

                // Only failed results with text are logged; successes and blank messages are not.
                foreach (var r in results.Where(r => !r.Success && !string.IsNullOrEmpty(r.ErrorMessage)))
                {
                    MyLogger.CreateLogError(r.ErrorMessage ?? "", logActionType);
                }
            }
            else if (anyMessage)
            {
                statusstrip_statusList.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.View;
                statusstrip_statusList.ForeColor = MyAppTheme.Text.Success;
                statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.res_fxgp_info_16;
            }
            else
            {
                statusstrip_statusList.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Success;
                statusstrip_statusList.ForeColor = MyAppTheme.Text.Success;
                statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
            }

            statusResetTimer.Interval = 9500;
            statusResetTimer.Start();
        }

        /// <summary>
        /// Stops broker synchronization, shows that brokers can't be reached, logs it as both an
        /// error and a notification, and schedules one retry of Initialize_EnabledAccounts five
        /// seconds later. The retry timer stops and disposes itself on its first tick, so each call
        /// produces one retry.
        /// </summary>
        private void ifDownShowDown()
        {
            BrokerSynchronizationStartStop(forceDown: false);

            toolstrip_OrderMain_Accounts.Image = renlavik.Icons.Prompts.Prompts16.fxgp_warning_16;
            toolstrip_OrderMain_Accounts.Text = MyLanguage.CurrentLanguage.WindowHome.UnableToContactBrokers;

            statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.fxgp_warning_16;
            statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            PelsaTec.Interop.Logging.MyLogger.CreateLogError(MyLanguage.CurrentLanguage.WindowHome.UnableToContactBrokers);
            PelsaTec.Interop.Logging.MyLogger.CreateLogNotify(MyLanguage.CurrentLanguage.WindowHome.UnableToContactBrokers);

            Timer retryTimer = new Timer();
            retryTimer.Interval = 5000;

            retryTimer.Tick += async (s, e) =>
            {
                retryTimer.Stop();
                retryTimer.Dispose();

                statusstrip_statusList.Image = renlavik.Icons.Action.Action16.fxgp_res_sync_blue;
                statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                await Initialize_EnabledAccounts();
            };

            retryTimer.Start();
        }

        /// <summary>
        /// Timer ticks keep arriving while an async poll is awaited, so the isPolling flag skips
        /// ticks until the current poll ends; the finally block clears it even on an early return
        /// or an exception.
        /// </summary>
        private async void timer_accounts_Tick(object sender, EventArgs e)
        {
            if (isPolling) return; // Avoid running multiple overlapping polls
            isPolling = true;

            try
            {
                // Only brokers that are both enabled and marked favorite are polled; with none,
                // the timer is stopped and this handler does not restart it.
                var activeBrokers = MyBrokers.CurrentBrokers.FindAll(x => x.Enabled && x.Favorite);
                if (activeBrokers.Count <= 0)
                {
                    PelsaTec.Interop.Logging.MyLogger.CreateLogWarning("No enabled brokers.  Account and trade polling has been suspended.");
                    timer_accounts.Stop();
                    return;
                }

                // While broker updates are suspended the tick still checks for brokers but skips
                // the sync.
                if (!MyBrokers.SuspendUpdates)
                {
                    await Initialize_Changes(activeBrokers);
                }
            }
            finally
            {
                isPolling = false;
            }
        }

        #endregion
    }
}
