using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PelsaTec.Languages;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Framework.Factories;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Oracle.TradeLibrary.Instrument;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Pricing;
using PelsaTec.Oracle.TradeLibrary.REST;
using PelsaTec.Oracle.TradeLibrary.REST.OrderRequests;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;
using PelsaTec.Oracle.TradeLibrary.Trade;
using PelsaTec.Oracle.TradeLibrary.Transaction;
using PelsaTec.Interop.Logging;

namespace PelsaTec.Oracle.Interop
{
    /// <summary>
    /// Every member is static. Apart from PriceStreams it holds no state of its own and works on
    /// shared objects: MyCurrencies.CurrencyList, the MyBrokers update flag, and each
    /// BrokerAccount's Orders list.
    /// </summary>
    public class Operations
    {
        /// <summary>
        /// Name of the local pipe that GetAccountSummaryMeta connects to. It also appears in the
        /// timeout message, so a user can see which pipe was expected.
        /// </summary>
        private const string PipeName = "selreria-pipe";
        /// <summary>
        /// Milliseconds that ConnectAsync waits for the bridge. When that time runs out, the
        /// TimeoutException is turned into an InvalidOperationException that asks whether the
        /// bridge is running.
        /// </summary>
        private const int ConnectionTimeout = 5000;

        /// <summary>
        /// No broker is contacted here. The order is only marked Cancelled locally and returned as
        /// the single result.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecuteRemoveStagedSignals(OrderDetail orderDetail)
        {
          
            // The method has no await, so it runs synchronously and hands back an already
            // completed task.
            List<OrderDetail> results = new List<OrderDetail>();
            var brokerAccount = OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId);
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == orderDetail.Instrument.displayName && x.BrokerAccount.Id == orderDetail.BrokerAccountId);
 
            // Both error fields are cleared so that a code left on this object by an earlier
            // attempt does not show next to the cancellation.
            orderDetail.ErrorResponseCode = "";
            orderDetail.ErrorResponseReason = "";
            orderDetail.ResponseReason = "Requested";
            orderDetail.ResponseCode = "Cancellation Successful";
            // The passed object is changed in place and returned. Any list that already holds it,
            // such as the account's Orders, sees the Cancelled status without a further update.
            orderDetail.Status = OrderEnums.OrderStatus.Cancelled;
            results.Add(orderDetail);
            return results;
        }



        /// <summary>
        /// This method routes one order by activity and group. Combinations with no case return an
        /// empty list, including Modify on a Position or a staged signal and any unlisted activity.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecuteOmniActionAsync(OrderDetail order)
        {
         
            // Each branch replaces this list with the chosen executor's own list.
            // ExecuteOmniActionsAsync then copies its items into the batch results.
            List<OrderDetail> results = new List<OrderDetail>();
            switch (order.OrderAction.Activity)
            {

                // Close and Reduce take the same path. How much is removed is worked out later by
                // each executor from VolumeReduction and PercentReduction, so a Close with a
                // partial amount is not forced to a full close here.
                case OrderActionEnums.Activity.Close:
                case OrderActionEnums.Activity.Reduce:

                    // The Trade, PendingOrder and Position tests read OrderAction.OrderTypeGroup.
                    // The staged-signal test reads the order's own OrderTypeGroup, so those two
                    // fields are checked for different cases.
                    if (order.OrderAction.OrderTypeGroup == OrderEnums.OrderTypeGroup.Trade)
                        results = await ExecuteTradeReduceAsync(order);
                    else if (order.OrderAction.OrderTypeGroup == OrderEnums.OrderTypeGroup.PendingOrder)
                         results = await ExecutePendingOrderReduceAsync(order);
                     else if (order.OrderAction.OrderTypeGroup == OrderEnums.OrderTypeGroup.Position)
                        results = await ExecutePositionReduceAsync(order);
                    else if (order.OrderTypeGroup == OrderEnums.OrderTypeGroup.StagedSignal || order.OrderTypeGroup == OrderEnums.OrderTypeGroup.StagedSignalOrphaned)

                        results = await ExecuteRemoveStagedSignals(order);


                    // An order whose group matches none of the four tests leaves the list empty.
                    break;

                case OrderActionEnums.Activity.Modify:
                    // Only trade and pending-order groups can be modified here. Each one goes to
                    // its own executor.
                    if (order.OrderAction.OrderTypeGroup == OrderEnums.OrderTypeGroup.Trade)
                        results = await ExecuteTradeModifyAsync(order);
                    else if (order.OrderAction.OrderTypeGroup == OrderEnums.OrderTypeGroup.PendingOrder)
                        results = await ExecutePendingOrderModifyAsync(order);
                    break;

                case OrderActionEnums.Activity.Create:

                    // Create is routed by OrderType, not by group. Types that isPendingOrder
                    // accepts become pending orders, and every other type goes out as a market
                    // order through ExecuteTradeCreateAsync.
                    if (OperationHelpers.isPendingOrder(order.OrderType))
                        results = await ExecuteCreatePendingOrderAsync(order);
                    else
                        results = await ExecuteTradeCreateAsync(order);

                    break;


            }


            // The list holds whatever the chosen executor returned. That can be several entries
            // for one order, for example a fill that also closes other trades.
            return results;
        }

        /// <summary>
        /// Runs a batch of order actions one after another and returns the executors' results
        /// joined in the order the actions ran. If one action throws, the exception leaves this
        /// method and the results gathered so far are not returned.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecuteOmniActionsAsync(List<OrderDetail> orders)
        {
            // Updates stay suspended for the whole batch. The flag is reset when the batch ends,
            // whether it returns normally or an action throws.
            MyBrokers.SuspendUpdates = true; // Prevent Updates
            // The try only guarantees that the flag is reset. Exceptions are not caught here and
            // reach the caller.
            try
            {
                var results = new List<OrderDetail>();
                // Orders run oldest ExecutedDateTime first, with Id breaking ties, so a fixed batch
                // always runs in the same sequence.
                orders = orders.OrderBy(o => o.ExecutedDateTime).ThenBy(o => o.Id).ToList();
                #region Re-Add Candidate Orders if multiple accounts
                // Holds the Position actions that survive deduplication. It is then rebuilt as the
                // full list of orders to run.
                List<OrderDetail> candidateOrders = new List<OrderDetail>();
                // The default string comparer is ordinal and case sensitive, so keys that differ
                // only in letter case count as different positions.
                HashSet<string> addedSymbols = new HashSet<string>(); //Avoid adding the same order twice

                // Position actions are reduced to one per side, instrument and account. The key is
                // "Short_" or "Long_" plus the display name and the account id. Two Long orders on the
                // same pair and account yield one key, so only the first is kept.
                foreach (var order in orders.FindAll(x => x.OrderAction.OrderTypeGroup == OrderEnums.OrderTypeGroup.Position)) //One position action per side, instrument and account
                {
                    string orderType = "";
                    // IsSellOrder decides the side. A sell type produces a Short key, and every
                    // other type produces a Long key.
                    if (OperationHelpers.IsSellOrder(order.OrderType))
                        orderType = "Short_" + order.Instrument.displayName + "_" + order.BrokerAccountId;
                    else
                        orderType = "Long_" + order.Instrument.displayName + "_" + order.BrokerAccountId;


                    // The orders were sorted first, so the Position action kept for a key is the
                    // one with the earliest ExecutedDateTime, or the lowest Id on a tie.
                    if (!addedSymbols.Contains(orderType)) //If we haven't added then add it
                    {
                        addedSymbols.Add(orderType);
                        candidateOrders.Add(order);
                    }
                }
            
                // Every order that is no Position action runs as well, with the kept Position
                // actions, in the sorted order.
                candidateOrders = orders.FindAll(x => x.OrderAction.OrderTypeGroup != OrderEnums.OrderTypeGroup.Position || candidateOrders.Contains(x));
                #endregion
                // Each order is awaited before the next one starts. A later action in the batch
                // therefore sees any changes the earlier ones made to shared orders and lists,
                // such as trades removed by a position close.
                foreach (OrderDetail order in candidateOrders)
                {
                    List<OrderDetail> orderResults = await ExecuteOmniActionAsync(order);
                    // A null list from an executor is skipped rather than added.
                    if (orderResults != null) results.AddRange(orderResults);
                
                    // A short pause between broker calls spaces out requests within the batch.
                    await Task.Delay(12);
                }
                return results;
            }
            finally
            {
                MyBrokers.SuspendUpdates = false; // We are done allow updates.
            }
        }

        #region Brokers
        #region Get Accounts
        /// <summary>
        /// This returns false only when the account list comes back null. Errors from the REST call
        /// propagate to the caller.
        /// </summary>
        public static async Task<bool> TryGetAccountsAsync(Credentials credentials)
        {
            // The catch only rethrows, so exceptions from GetAccountsAsync reach the caller with
            // their original stack trace.
            try
            {
                var accountPropertiesList = await Rest20.GetAccountsAsync(credentials);
                // An empty account list is not null, so it still counts as success.
                if (accountPropertiesList == null)
                    return false;
                else
                    return true;


            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// The caller must pass an account whose Broker and Credentials are set. Each account the
        /// token can list becomes a new BrokerAccount with id "&lt;brokerId&gt;_&lt;accountId&gt;",
        /// a copied Broker, and credentials scoped to that account.
        /// </summary>
        public static async Task<List<BrokerAccount>> GetAccounts(BrokerAccount brokerAccount)
        {
          
                // The parent account's credentials are used to list every account the token can
                // see. The list is not checked for null, so a null reply makes the loop below
                // throw.
                var accountPropertiesList = await Rest20.GetAccountsAsync(brokerAccount.Broker.Credentials);
                var newBrokerAccountList = new List<BrokerAccount>();
                // Each listed account awaits its own summary call in turn, so a token with N
                // accounts makes N summary requests one after another.
                foreach (var account in accountPropertiesList)
                {
                    var newBrokerAccount = new BrokerAccount();
                    // For example, broker id "7" and account id "42" give the id "7_42", which
                    // keeps ids from different brokers apart even when they share account numbers.
                    newBrokerAccount.Id = brokerAccount.Broker.Id + "_" + account.id;
                    // An empty summary is set first so the account never has a null Summary, even
                    // when the fetch below fails.
                    newBrokerAccount.Summary = new AccountSummary();
                    // New accounts start disabled and not marked as a favourite. Only the
                    // open-count check below can switch them on.
                    newBrokerAccount.Favorite = false;
                    newBrokerAccount.Enabled = false;
                    newBrokerAccount.Mt4Name = account.mt4AccountID;
                    // The broker is rebuilt field by field instead of shared. Each new account
                    // therefore gets its own Broker, whose Credentials can differ from the
                    // parent's.
                    var newBroker = new Broker
                    {
                        Name = brokerAccount.Broker.Name,
                        Id = brokerAccount.Broker.Id,
                        Image = brokerAccount.Broker.Image,
                        Lander = brokerAccount.Broker.Lander,
                        Provider = brokerAccount.Broker.Provider,
                        ProviderType = brokerAccount.Broker.ProviderType,
                        Site = brokerAccount.Broker.Site,
                        Source = brokerAccount.Broker.Source,
                    };
                    // Success starts as true. GetAccountSummary sets it to false again if the
                    // broker answers with an authorization error.
                    newBroker.Credentials = new Credentials()
                    {
                        Success = true,
                        AccountToken = brokerAccount.Broker.Credentials.AccountToken,
                        Environment = brokerAccount.Broker.Credentials.Environment,
                        AccountId = account.id
                    };
                    // The broker must be attached before GetAccountSummary runs, because that
                    // method reads brokerAccount.Broker.Credentials.
                    newBrokerAccount.Broker = newBroker;
                    try
                    {
                        // A summary failure for one account is logged and the account is still
                        // added, left disabled, not a favourite, and with an empty summary.
                        var summary = await GetAccountSummary(newBrokerAccount);
                        // GetAccountSummary handles its own errors and returns null, so a null
                        // here is the usual sign that the summary failed. The account then keeps
                        // its defaults.
                        if (summary != null)
                        {
                            // Accounts that already hold open positions or trades start out
                            // enabled and marked as favourites.
                            if (summary.openPositionCount > 0 || summary.openTradeCount > 0)
                            {
                                newBrokerAccount.Enabled = true;
                                newBrokerAccount.Favorite = true;
                            }


                            // The image comes from the parent BrokerAccount, not from its Broker.
                            newBrokerAccount.Image = brokerAccount.Image;
                            newBrokerAccount.Alias = summary.alias;
                            newBrokerAccount.Summary = summary;
                            // The account's base currency is whatever the summary reports.
                            newBrokerAccount.BaseCurrency = summary.currency;
                            // Leverage is the inverse of the margin rate, truncated. For example,
                            // a marginRate of 0.02 gives 50 and 0.03 gives 33. A null rate gives
                            // 0.
                            newBrokerAccount.Leverage = newBrokerAccount.Summary.marginRate != null ? (int)(1 / newBrokerAccount.Summary.marginRate) : 0;
                        }
                    }
                    catch (Exception ex) //token didnt have access to broker id.
                    {
                        MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.AppNotice, "The provided token didn't have access to BrokerAccountId '" + account.id + "': " + ex.Message);
                    }

                    // Every listed account is added, whether or not its summary loaded.
                    newBrokerAccountList.Add(newBrokerAccount);
                }
                return newBrokerAccountList;
            
        }
        #endregion

        #region Get Account Summary
        /// <summary>
        /// The request goes through the local named pipe: one line carrying the endpoint is sent,
        /// and one line of JSON is read back. The pipe returns balance data only; position,
        /// pending-order and transaction counts are always set to 0.
        /// </summary>
        public static async Task<AccountSummary> GetAccountSummaryMeta(BrokerAccount brokerAccount)
        {
            // The endpoint is read from the LiquidityWebSocketServer entry of the credentials. It
            // is the whole request the bridge receives.
            string accountEndpoint = brokerAccount.Broker.Credentials.GetServer(Rest20Credentials.EServer.LiquidityWebSocketServer);

            // The endpoint string must not be blank. It is sent to the bridge exactly as stored.
            if (string.IsNullOrWhiteSpace(accountEndpoint))
            {
                // This exception is thrown before the try, so it is not wrapped. GetAccountSummary
                // then catches it and returns null.
                throw new ArgumentException("MetaTrader connection info is missing. Please set the 'broker.ApiUrl' property in the format 'host:port'.");
            }

            // It is assigned only inside the try. Every path that leaves the try without setting
            // it throws, so it is always set when read below.
            string responseJson;

            // 1. Communicate with the bridge app via Named Pipe
            try
            {
                // The "." server name keeps the pipe on this machine. Asynchronous options let
                // ConnectAsync honour the timeout without blocking a thread.
                using (NamedPipeClientStream clientStream = new NamedPipeClientStream(
                    ".", // Local machine
                    PipeName,
                    PipeDirection.InOut,
                    PipeOptions.Asynchronous))
                {
                    // Connect with the specified timeout.
                    await clientStream.ConnectAsync(ConnectionTimeout);

                    // Configure StreamWriter and StreamReader to keep the stream open (leaveOpen: true)
                    using (var writer = new StreamWriter(clientStream, Encoding.UTF8, 1024, leaveOpen: true) { AutoFlush = true })
                    using (var reader = new StreamReader(clientStream, Encoding.UTF8, false, 1024, leaveOpen: true))
                    {
                        // The request is one UTF-8 line. WriteLineAsync adds the line terminator
                        // that marks the end of the request.
                        await writer.WriteLineAsync(accountEndpoint); // Send request
                        // The line must be on the pipe before ReadLineAsync starts waiting.
                        // Otherwise both ends could wait on each other.
                        await writer.FlushAsync();
                        // Only the first line of the reply is read. If the bridge closes the pipe
                        // without writing, this returns null and the blank check below reports it.
                        responseJson = await reader.ReadLineAsync(); // Read response
                    }
                }
            }
            catch (TimeoutException)
            {
                // ConnectAsync raises this when no listening pipe appears within
                // ConnectionTimeout.
                throw new InvalidOperationException("Could not connect to the MetaTrader Bridge. Is the bridge application running? (Pipe: '" + PipeName + "')");
            }
            catch (Exception ex)
            {
                // Any other failure while connecting, writing or reading is wrapped, with the
                // original kept as the inner exception.
                throw new InvalidOperationException("An error occurred while communicating with the MetaTrader Bridge.", ex);
            }

            // Null and whitespace-only replies are both treated as empty.
            if (string.IsNullOrWhiteSpace(responseJson))
            {
                throw new ApplicationException("Received an empty response from the MetaTrader Bridge.");
            }

            // 2. Parse the response
            var response = JObject.Parse(responseJson);

            // The response must contain "success". If the key is missing, the bool cast throws
            // instead of reporting a bridge error.
            if (!(bool)response["success"])
            {
                // If the "error" key is missing, the cast gives null and the message ends right
                // after the colon.
                string error = (string)response["error"];
                throw new ApplicationException("The MetaTrader Bridge returned an error: " + error);
            }

            // A missing "data" key gives null, and the field casts below then throw.
            var data = response["data"];

            // Each field cast from data throws if its key is missing or null. That exception
            // escapes this method and is handled by the caller's catch.
            var accountSummary = new AccountSummary
            {
                id = brokerAccount.Id,
                alias = (string)data["alias"],
                balance = (decimal)data["balance"],
                currency = (string)data["currency"],
                pl = (decimal)data["pl"],
                marginUsed = (decimal)data["marginUsed"],
                marginAvailable = (decimal)data["marginAvailable"],
                openTradeCount = (int)data["openTradeCount"],
                openPositionCount = 0,
                pendingOrderCount = 0,
                lastTransactionID = 0
            };

            // The account id is taken from the local BrokerAccount, not from the bridge reply.
            return accountSummary;
        }
        /// <summary>
        /// This returns null on any failure, on a null account, and on an environment with no case.
        /// Failures are never thrown to the caller.
        /// </summary>
        public static async Task<AccountSummary> GetAccountSummary(BrokerAccount brokerAccount)
        {
         
            try
            {
                // A null account skips straight to the final return null, without logging.
                if (brokerAccount != null)
                {
                    // The credentials' environment alone chooses between the REST call and the
                    // pipe bridge.
                    switch (brokerAccount.Broker.Credentials.Environment)
                    {

                        // Paper and Live both use the REST summary call with the account's own
                        // credentials.
                        case EEnvironment.Paper:
                        case EEnvironment.Live:
                           
                            var summary = await Rest20.GetAccountSummaryAsync(brokerAccount.Broker.Credentials);
                            if (summary != null)
                            {
                                // Success is set to true only after a non-null answer. A null REST
                                // summary leaves the flag as it was.
                                brokerAccount.Broker.Credentials.Success = true;
                                return summary;
                            }
                            // A null REST summary breaks out of the switch and ends in return
                            // null.
                            break;
                        case EEnvironment.Metatrader4:
                            // GetAccountSummaryMeta either returns a filled summary or throws, so
                            // failures on this path always arrive in the catch below.
                            var summaryMeta = await GetAccountSummaryMeta(brokerAccount);
                            if (summaryMeta != null)
                            {
                                // As with REST, a good bridge answer sets the credentials' Success
                                // flag.
                                brokerAccount.Broker.Credentials.Success = true;
                                return summaryMeta;
                            }
                            break;
                        // Any other environment falls through to return null.
                        default:
                         
                            break;
                    }
                }
            }
            catch (Exception ex)  //"{"errorMessage":"Insufficient authorization to perform request.","lastTransactionID":"..."}"
            {
                
                // The broker error is parsed from the exception message. If parsing fails, only a
                // second log line is written.
                try
                {
                    IErrorResponse errorResponse;
       
                    errorResponse = ErrorResponseFactory.Create(ex.Message);
                    // This error text marks the credentials as failed so later calls can detect
                    // them.
                    if (errorResponse.errorMessage.Contains("Insufficient authorization to perform request."))  //Need to block creds
                        brokerAccount.Broker.Credentials.Success = false;
                    // Maintenance halts the account and records the message as its status, and
                    // leaves the credentials untouched.
                    if (errorResponse.errorMessage.Contains("System under maintenance, please try again later."))  //Need to block creds
                    {

                        brokerAccount.Halted = true;
                        brokerAccount.Status = "System under maintenance, please try again later.";
                    }
                    // The parsed code and message are logged together with the raw exception text,
                    // so the original text is kept even when parsing changes it.
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);

                }
                catch (Exception ex2222)
                {
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exception in catch block: " + ex2222.Message);
                }

            }
            // Reached on a null account, an unmatched environment, a null REST summary, or any
            // caught failure. The return value alone cannot tell these cases apart.
            return null;
        }
        #endregion
        /// <summary>
        /// This fetches changes after the given transaction id. Errors propagate to the caller.
        /// </summary>
        public static async Task<AccountChangesResponse> GetAccountChanges(BrokerAccount brokerAccount, long sinceTransactionID)
        {
            // The catch only rethrows, so REST failures reach the caller unchanged.
            try
            {
                var parameters = new Rest20.AccountChangesParameters();
                // Only changes after this transaction id are requested. Passing the id from an
                // earlier summary's lastTransactionID asks for what changed since then.
                parameters.sinceTransactionID = sinceTransactionID;
                return await Rest20.GetAccountChangesAsync(brokerAccount.Broker.Credentials, parameters);

            }
            catch
            {
                throw;
            }
        }

        #region Get Account Instruments
        /// <summary>
        /// Instruments come from the bridge price service for IBKR_SELRERIA and from REST for OANDA.
        /// Any other provider gives an empty list. The favorites argument is unused here.
        /// </summary>
        public static async Task<List<CurrencyPairInfo>> GetAccountInstruments(BrokerAccount brokerAccount, List<string> favorites)
        {
           
                var _templist = new List<CurrencyPairInfo>();
                // The provider type alone chooses the source. Any other provider type leaves the
                // list empty.
                if (brokerAccount.Broker.ProviderType == ProviderType.IBKR_SELRERIA)
                {
                     // GetSELRERIAPrices logs and returns a partial list on failure, so this path
                     // does not throw on fetch errors.
                     _templist.AddRange(await GetSELRERIAPrices(brokerAccount));
                }
                else if (brokerAccount.Broker.ProviderType == ProviderType.OANDA)
                {
                    // The REST path has no catch here, so a failed instrument call reaches the
                    // caller.
                    foreach (var instrument in await Rest20.GetAccountInstrumentsAsync(brokerAccount.Broker.Credentials))
                    {
                        // Each pair keeps the broker's Instrument object and takes its display
                        // name and precision from it. No price is set here, so one arrives later
                        // from a stream or refresh.
                        var currencyPair = new CurrencyPairInfo
                        {
                            instrument = instrument,
                            displayName = instrument.displayName,
                            precision = instrument.displayPrecision,
                            BrokerAccount = brokerAccount
                        };
                        // Pairs are collected first and sorted once at the end.
                        _templist.Add(currencyPair);
                    }
                }


                // Sorting ignores case, so "eur/usd" and "EUR/USD" sit together in the list.
                return _templist.OrderBy(x => x.displayName, StringComparer.OrdinalIgnoreCase).ToList();
             
           
        }
        #endregion
        #endregion

        #region Orders
        #region Trades

        /// <summary>
        /// Modify a trade
        /// </summary>
        /// <param name="orderDetail"></param>
        /// <returns></returns>
        public static async Task<List<OrderDetail>> ExecuteTradeModifyAsync(OrderDetail orderDetail)
        {
            //input fields
            bool keepTakeProfit = false;
            bool keepStopLoss = false;
            bool keepTrailingStop = false;
            // Response and error fields are cleared first, so the result shows only what this call
            // set.
            orderDetail.ErrorResponseCode = "";
            orderDetail.ErrorResponseReason = "";
            orderDetail.ResponseReason = "";
            orderDetail.ResponseCode = "";
            // The same orderDetail object can be added to this list more than once, as the
            // response handling below shows.
            var results = new List<OrderDetail>();
            // The instrument must exist for this account. A missing entry makes instrument null,
            // and the TP/SL constructors then fail outside the try block.
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == orderDetail.Instrument.displayName && x.BrokerAccount.Id == orderDetail.BrokerAccountId);

            // The request is logged before any check, so skipped and refused modifications are
            // logged as requests too.
            MyLogger.LogOrderAction(new Dictionary<string, object>
            {
                { "Io", "Request" },
                { "Broker", OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId).Alias },
                { "Action", "Modified: " + orderDetail.OrderType },
                { "OrderId", orderDetail.Id },
                { "Pair", orderDetail.Instrument.displayName },
                { "EntryPrice", orderDetail.EntryPrice },
                { "Volume", Math.Abs(orderDetail.VolumeSize) }
            }, MyLogger.LogActionType.OrderModify);

            // Only legs whose action asks for a change are set on these parameters. Legs left at
            // None are not set.
            var parameters = new Rest20.TradeOrdersParameters();
            orderDetail.TakeProfitDetails = orderDetail.TakeProfitDetails ?? new TakeProfitDetails(); // FormMain UpdateTrade sends null for an unchanged leg
            orderDetail.StopLossDetails = orderDetail.StopLossDetails ?? new StopLossDetails();
            // emptyTP is the blank take-profit for this instrument. The Cancel case fills it in
            // and sends it.
            TakeProfitDetails emptyTP = new TakeProfitDetails(instrument.instrument);
            StopLossDetails emptSL = new StopLossDetails(instrument.instrument);

            switch (orderDetail.TakeProfitDetails.action)
            {
                // Replace and Create send the current take-profit object as it stands, with all of
                // its fields.
                case UpdateStatus.Replace:

                    parameters.SetTakeProfit("REPLACE", orderDetail.TakeProfitDetails);
                    break;

                case UpdateStatus.Create:

                    parameters.SetTakeProfit("CREATE", orderDetail.TakeProfitDetails);
                    break;

                // Cancel sends a fresh take-profit that carries only the price and time-in-force,
                // so fields like clientExtensions from the current details do not go out.
                case UpdateStatus.Cancel:

                    emptyTP.price = orderDetail.TakeProfitDetails.price;
                    emptyTP.timeInForce = orderDetail.TakeProfitDetails.timeInForce;
                    parameters.SetTakeProfit("CANCEL", emptyTP);
                    break;
                // None marks the take-profit as unchanged for the send check below.
                case UpdateStatus.None:

                    keepTakeProfit = true;
                    break;
            }

            // The stop-loss follows the same four actions as the take-profit.
            switch (orderDetail.StopLossDetails.action)
            {



                case UpdateStatus.Replace:

                    parameters.SetStopLoss("REPLACE", orderDetail.StopLossDetails);
                    break;

                case UpdateStatus.Create:

                    parameters.SetStopLoss("CREATE", orderDetail.StopLossDetails);
                    break;

                // Unlike the take-profit cancel, the stop-loss cancel sends the current stop-loss
                // details unchanged.
                case UpdateStatus.Cancel:

                    parameters.SetStopLoss("CANCEL", orderDetail.StopLossDetails);
                    break;
                // None marks the stop-loss as unchanged.
                case UpdateStatus.None:

                    keepStopLoss = true;
                    break;
            }

            // The action is reset before sending, so a failed call does not resend the same change
            // the next time through.
            orderDetail.StopLossDetails.action = UpdateStatus.None;  //Reset after processing
            orderDetail.TakeProfitDetails.action = UpdateStatus.None;

            // TrailingStopLossDetails is not given a default like the other two legs, so it must
            // be non-null on entry.
            switch (orderDetail.TrailingStopLossDetails.action)
            {

                case UpdateStatus.Replace:

                    parameters.SetTrailingStopLoss("REPLACE", orderDetail.TrailingStopLossDetails);
                    break;

                case UpdateStatus.Create:

                    // A distance of zero or less is refused only for Create. Replace sends
                    // whatever distance is set.
                    if (orderDetail.TrailingStopLossDetails.distance > 0)
                        parameters.SetTrailingStopLoss("CREATE", orderDetail.TrailingStopLossDetails);
                    else
                    {
                        // The error is recorded but the method carries on. keepTrailingStop stays
                        // false, so the send check still passes and the other legs go out, with
                        // this error left on the result unless the catch replaces it.
                        orderDetail.ErrorResponseCode = "Invalid Trailing Stop";
                        orderDetail.ErrorResponseReason = "Invalid Trailing Stop";
                    }
                    break;

                case UpdateStatus.Cancel:

                    parameters.SetTrailingStopLoss("CANCEL", orderDetail.TrailingStopLossDetails);
                    break;
                case UpdateStatus.None:

                    // None marks the trailing stop as unchanged. When all three are None, nothing
                    // is sent.
                    keepTrailingStop = true;
                    break;
            }

            // Reset like the other two legs, before the broker is called.
            orderDetail.TrailingStopLossDetails.action = UpdateStatus.None;  //Reset after processing
            try
            {


                // When all three actions are None, nothing is sent and the result says the order
                // was skipped.
                if (!keepTrailingStop || !keepTakeProfit || !keepStopLoss)   //if we are keeping everything then just exit (happens if you add a new account that isnt true
                {

                    // This stored price must be marked tradeable before a change is sent. An
                    // untradeable price yields a PRE-FLIGHT result and no broker call.
                    if (instrument.price.tradeable) // must be tradeable to edit
                    {
                        // The credentials are looked up again by the order's account id, and the
                        // trade is addressed by orderDetail.Id.
                        var summary = await Rest20.PutTradeOrdersAsyncToken(OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId).Broker.Credentials, orderDetail.Id, parameters);
                        // Each transaction present in the response adds the same orderDetail
                        // object again. A reply with two transactions returns the object twice,
                        // carrying the last transaction's codes.
                        if (summary.takeProfitOrderTransaction != null)
                        {
                            // The broker's transaction type and reason become the order's response
                            // code and reason.
                            var transaction = summary.takeProfitOrderTransaction;
                            orderDetail.ResponseCode = transaction.type;
                            orderDetail.ResponseReason = transaction.reason;
                            // Status becomes Executed for each transaction found in the reply.
                            orderDetail.Status = OrderEnums.OrderStatus.Executed;
                            // The take-profit keeps the extensions, gtdTime and time-in-force the
                            // broker reports back.
                            orderDetail.TakeProfitDetails.clientExtensions = transaction.clientExtensions;
                            orderDetail.TakeProfitDetails.gtdTime = transaction.gtdTime;
                            orderDetail.TakeProfitDetails.timeInForce = transaction.timeInForce;
                            results.Add(orderDetail);
                        }
                        // A cancel transaction is checked after the create or replace transaction,
                        // so its codes are the ones left on the order when both are present.
                        if (summary.takeProfitOrderCancelTransaction != null)
                        {
                            var transaction = summary.takeProfitOrderCancelTransaction;
                            orderDetail.ResponseCode = transaction.type;
                            orderDetail.ResponseReason = transaction.reason;
                            orderDetail.Status = OrderEnums.OrderStatus.Executed;
                            // After the take-profit is cancelled the details are emptied; a
                            // replaced take-profit keeps its new details.
                            if (summary.takeProfitOrderTransaction == null) orderDetail.TakeProfitDetails = new TakeProfitDetails();
                            results.Add(orderDetail);
                        }

                        // A cancelled trailing stop replaces the details with a new empty object,
                        // which drops the old id and distance.
                        if (summary.trailingStopLossOrderCancelTransaction != null)
                        {
                            var transaction = summary.trailingStopLossOrderCancelTransaction;
                            orderDetail.ResponseCode = transaction.type;
                            orderDetail.ResponseReason = transaction.reason;
                            orderDetail.Status = OrderEnums.OrderStatus.Executed;
                            orderDetail.TrailingStopLossDetails = new TrailingStopLossDetails();
                            results.Add(orderDetail);
                        }
                        // This is checked after the cancel. A reply that holds both a cancel and a
                        // new trailing stop ends with the new stop's values written onto the fresh
                        // details object.
                        if (summary.trailingStopLossOrderTransaction != null)
                        {
                            var transaction = summary.trailingStopLossOrderTransaction;
                            orderDetail.ResponseCode = transaction.type;
                            orderDetail.ResponseReason = transaction.reason;
                            orderDetail.Status = OrderEnums.OrderStatus.Executed;
                            // The distance and id come from the broker's transaction, not from the
                            // values that were sent.
                            orderDetail.TrailingStopLossDetails.distance = transaction.distance;
                            orderDetail.TrailingStopLossDetails.id = transaction.id;
                            orderDetail.TrailingStopLossDetails.clientExtensions = transaction.clientExtensions;
                            orderDetail.TrailingStopLossDetails.gtdTime = transaction.gtdTime;
                            orderDetail.TrailingStopLossDetails.timeInForce = transaction.timeInForce;
                            results.Add(orderDetail);
                        }
                    }
                    else
                    {
                        // The instrument is refused before any broker call. No request goes out.
                        orderDetail.ErrorResponseCode = "PRE-FLIGHT";
                        orderDetail.ErrorResponseReason = "Instrument " + instrument.displayName + " is not tradeable";
                        results.Add(orderDetail);
                    }
                }
                else
                {
                    // For example, an order with Id 1234 gets the code "1234 was skipped".
                    orderDetail.ErrorResponseCode = string.Format("{0} was skipped", orderDetail.Id);
                    orderDetail.ErrorResponseReason = "No changes to send to broker";
                    results.Add(orderDetail);
                }

            }

            catch (Exception ex)
            {
                try
                {





                    IErrorResponse errorResponse;

                    // The broker error is parsed out of ex.Message. On success its code and reason
                    // go on the order; otherwise only the fallback log line is written.
                    errorResponse = ErrorResponseFactory.Create(ex.Message);
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                    orderDetail.ErrorResponseCode = errorResponse.errorCode;
                    orderDetail.ErrorResponseReason = errorResponse.errorMessage;

                }
                catch (Exception ex2)
                {
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exception in catch block: " + ex2.Message);
                }


                // The order is added whether or not the broker error parsed, so a failed call
                // still returns one result.
                results.Add(orderDetail);


            }
            // A reply with none of the four transactions leaves the list empty, even though the
            // request was sent.
            return results;
        }
        /// <summary>
        /// The instrument is matched by display name alone, without the account, so the first
        /// account in the list that has the pair supplies the instrument. Nothing is returned when
        /// no account has it.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecuteTradeCreateAsync(OrderDetail orderDetail)
        {
            var results = new List<OrderDetail>();
            var brokerAccount = OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId);
            // List.Find returns the first match in list order, so the order of CurrencyList
            // decides which account's pair is used.
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.Find(x => x.displayName == orderDetail.Instrument.displayName);

            // When no pair matches, an empty list is returned and orderDetail is left untouched.
            if (instrument != null)
            {
                // Response and error fields are cleared only once a pair was found.
                orderDetail.ErrorResponseCode = "";
                orderDetail.ErrorResponseReason = "";
                orderDetail.ResponseReason = "";
                orderDetail.ResponseCode = "";

                // The units keep their sign, so a positive value buys and a negative value sells.
                var request = new MarketOrderRequest(instrument.instrument)
                {
                    units = orderDetail.VolumeSize,
                };
                // Only attachments with action Create go on the order as on-fill orders.
                if (orderDetail.TakeProfitDetails.action == UpdateStatus.Create)
                    request.takeProfitOnFill = orderDetail.TakeProfitDetails;
                // The three detail objects are read without null checks, so all three must be set
                // on entry.
                if (orderDetail.StopLossDetails.action == UpdateStatus.Create)
                    request.stopLossOnFill = orderDetail.StopLossDetails;
                if (orderDetail.TrailingStopLossDetails.action == UpdateStatus.Create)
                    request.trailingStopLossOnFill = orderDetail.TrailingStopLossDetails;


             
                // The log shows the absolute volume, so buys and sells appear with the same
                // positive size.
                MyLogger.LogOrderAction(new Dictionary<string, object>
                   {
                    { "Io", "Request" },
                    { "Broker", brokerAccount.Alias },
                    { "Action", "Create " + orderDetail.OrderType.ToString() },
                    { "Pair", orderDetail.Instrument.displayName },
                    { "EntryPrice", orderDetail.EntryPrice },
                    { "Volume", Math.Abs(orderDetail.VolumeSize) }
                   }, MyLogger.LogActionType.OrderCreate);
                try
                {
                    // The volume-zero check sits in the not-tradeable branch, so a zero-unit order
                    // on a tradeable instrument is still sent.
                    if (instrument.price.tradeable) //must be tradeable to execute
                    {
                        // The request goes out with the account's own credentials, looked up from
                        // the order's BrokerAccountId.
                        var summary = await Rest20.PostOrderAsyncToken(brokerAccount.Broker.Credentials, request);

                        // A fill takes priority. The cancel branch is checked only when the reply
                        // has no fill.
                        if (summary.orderFillTransaction != null)
                        {
                            var transaction = summary.orderFillTransaction;

                      

                            DateTime parsedDateTime;
                            // If the time does not parse, ExecutedDateTime keeps its old value.
                            // parsedDateTime is then default(DateTime), and the closed and reduced
                            // results below carry that default.
                            if (DateTime.TryParse(transaction.time, out parsedDateTime))
                            {
                                orderDetail.ExecutedDateTime = parsedDateTime;
                            }

                            // The order takes the fill transaction's id, replacing whatever Id it
                            // had before.
                            orderDetail.Id = transaction.id;
                            orderDetail.BrokerAccountId = orderDetail.BrokerAccountId;
                            orderDetail.Instrument = orderDetail.Instrument;
                            orderDetail.ResponseReason = transaction.reason;
                            orderDetail.ResponseCode = transaction.type;
                            // The fill's P/L is stored as UnrealizedPL on every result built from
                            // this fill.
                            orderDetail.UnrealizedPL = transaction.pl;
                            // A fill that opens a trade updates the original order with the fill
                            // price and signed units.
                            if (transaction.tradeOpened != null)
                            {
                                orderDetail.Status = OrderEnums.OrderStatus.Executed;

                                orderDetail.EntryPrice = transaction.tradeOpened.price;
                                // Units are cast to long, which drops any fraction.
                                orderDetail.VolumeSize = (long)transaction.tradeOpened.units;

                                // The order itself is the first result when the fill opened a
                                // trade.
                                results.Add(orderDetail);
                            }

                            // Each trade closed by this fill gets its own result. Units are
                            // negated to give the side of the closed trade; a closed -1000 becomes
                            // 1000. The instrument name has "_" changed to "/".
                            if (transaction.tradesClosed != null && transaction.tradesClosed.Count > 0)
                            {
                                foreach (TradeReduce orderClosed in transaction.tradesClosed)
                                {
                                    // Each closed trade gets a new OrderDetail carrying the fill's
                                    // id, not the closed trade's own id. The nested Instrument = {
                                    // ... } initializer sets displayName on the Instrument the
                                    // OrderDetail constructor already created; it does not assign
                                    // a new one.
                                    OrderDetail tradeClosed = new OrderDetail
                                    {
                                        ExecutedDateTime = parsedDateTime,
                                        Id = transaction.id,
                                        BrokerAccountId = orderDetail.BrokerAccountId,
                                        Instrument = { displayName = transaction.instrument.Replace('_', '/') },
                                        ResponseReason = transaction.reason,
                                        ResponseCode = transaction.type,
                                        UnrealizedPL = transaction.pl,
                                        EntryPrice = orderClosed.price,
                                        VolumeSize = (long)(orderClosed.units * -1),
                                        Status = OrderEnums.OrderStatus.Executed,
                                    };

                                    results.Add(tradeClosed);
                                }
                            }
                            if (transaction.tradeReduced != null)
                            {

                                // A reduced trade is reported with its negated units. The
                                // instrument name is left with its "_" separator.
                                OrderDetail tradeReduced = new OrderDetail
                                {
                                    ExecutedDateTime = parsedDateTime,
                                    Id = transaction.id,
                                    BrokerAccountId = orderDetail.BrokerAccountId,
                                    Instrument = { displayName = transaction.instrument },
                                    ResponseReason = transaction.reason,
                                    ResponseCode = transaction.type,
                                    UnrealizedPL = transaction.pl,
                                    EntryPrice = transaction.tradeReduced.price,
                                    VolumeSize = (long)(transaction.tradeReduced.units * -1),
                                    Status = OrderEnums.OrderStatus.Executed,

                                };

                                // At most one reduced trade is reported per fill, unlike the
                                // closed-trades list.
                                results.Add(tradeReduced);

                            }
                            // When the fill names no opened, closed or reduced trade, the overall
                            // fill price and units are used instead.
                            if (transaction.tradeOpened == null
                                && (transaction.tradesClosed == null || transaction.tradesClosed.Count == 0)
                                && transaction.tradeReduced == null) //In cases where the close price was exactly the same you can get no value for those, use the overall price
                            {
                                // For example, a fill of -500 units at 1.2000 with none of the
                                // three trade fields set makes the order -500 at 1.2000.
                                orderDetail.EntryPrice = transaction.price;
                                orderDetail.VolumeSize = (long)transaction.units;
                                orderDetail.Status = OrderEnums.OrderStatus.Executed;
                                results.Add(orderDetail);
                            }


                        }
                        else if (summary.orderCancelTransaction != null)
                        {
                            // A cancel reply changes only the id, time and codes. The units and
                            // price stay as they were requested.
                            var transaction = summary.orderCancelTransaction;

                            DateTime parsedDateTime;
                            if (DateTime.TryParse(transaction.time, out parsedDateTime))
                            {
                                orderDetail.ExecutedDateTime = parsedDateTime;
                            }
                            // The order takes the cancel transaction's id.
                            orderDetail.Id = transaction.id;
                            orderDetail.ResponseReason = transaction.reason;
                            orderDetail.ResponseCode = transaction.type;
                            orderDetail.ErrorResponseReason = transaction.reason;
                            orderDetail.ErrorResponseCode = transaction.type;
                            orderDetail.BrokerAccountId = orderDetail.BrokerAccountId;
                            // Status is Executed even for a cancelled request, so callers have to
                            // read the error fields to tell it apart from a fill.
                            orderDetail.Status = OrderEnums.OrderStatus.Executed;

                            results.Add(orderDetail);
                        }
                        else
                        {
                            // A reply with neither a fill nor a cancel is given this fixed code.
                            orderDetail.ErrorResponseReason = "Broker Error";
                            orderDetail.ErrorResponseCode = "4xx11";
                            orderDetail.ResponseReason = "Broker Error";
                            orderDetail.ResponseCode = "4xx11";
                            // The order is still returned, so the caller sees the fixed error
                            // code.
                            results.Add(orderDetail);
                        }
                    }
                    else
                    {
                        if (orderDetail.VolumeSize == 0)
                        {
                            orderDetail.ErrorResponseCode = "PRE-FLIGHT";
                            orderDetail.ErrorResponseReason = "Cannot create order for 0 units";
                            results.Add(orderDetail);
                        }
                        else
                        {
                            // The instrument is refused before any broker call.
                            orderDetail.ErrorResponseCode = "PRE-FLIGHT";
                            orderDetail.ErrorResponseReason = "Instrument " + instrument.displayName + " is not tradeable";
                            results.Add(orderDetail);
                        }
                    }


                }
                catch (Exception ex)
                {
                   
                    
                    try
                    {
                        IErrorResponse errorResponse;
                        errorResponse = ErrorResponseFactory.Create(ex.Message);
                        MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                        // When the broker error parses, its code and message replace the cleared
                        // error fields.
                        orderDetail.ErrorResponseCode = errorResponse.errorCode;
                        orderDetail.ErrorResponseReason = errorResponse.errorMessage;

                    }
                    catch (Exception ex2)
                    {
                        MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exc44: " + ex2.Message);
                    }
                    // The order is added whether or not parsing worked, so a failed call returns
                    // exactly one result.
                    results.Add(orderDetail);

                }
            }
            return results;
        }

        /// <summary>
        /// Closes a broker trade, if value is set to 0 then the entire trade is closed
        /// </summary>
        /// <param name="orderDetail"></param>
        /// <returns></returns>
        public static async Task<List<OrderDetail>> ExecuteTradeReduceAsync(OrderDetail orderDetail)
        {
            var results = new List<OrderDetail>();
            var brokerAccount = OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId);
            // If no pair matches this account, instrument is null. The tradeable check inside the
            // try then throws, and the catch returns the order with the parsed error.
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == orderDetail.Instrument.displayName && x.BrokerAccount.Id == orderDetail.BrokerAccountId);

            orderDetail.ErrorResponseCode = "";
            orderDetail.ErrorResponseReason = "";
            orderDetail.ResponseReason = "";
            orderDetail.ResponseCode = "";
            // The number of units to close is sent as text in these parameters.
            var parameters = new Rest20.TradeCloseParameters();
            //Determine how much to close
            if (orderDetail.OrderAction.VolumeReduction == 0)
                orderDetail.OrderAction.VolumeReduction = Math.Floor(Math.Abs(orderDetail.VolumeSize) * (orderDetail.OrderAction.PercentReduction / 100));
            // The value computed or given is written back to OrderAction before being sent, so
            // later steps and the log see the same figure. Both checks below use this text form.
            parameters.units = orderDetail.OrderAction.VolumeReduction.ToString();
            //------We cannot close 0 units or more than what we have------
            if (parameters.units == "0")
            {
                orderDetail.ErrorResponseCode = "PRE-FLIGHT";
                orderDetail.ErrorResponseReason = "Unable to reduce '0' units from order.";
                results.Add(orderDetail);
                // Nothing is sent to the broker for a zero reduction.
                return results;
            }
            decimal value;
            // A reduction larger than the absolute trade size is refused before any call, so -1000
            // allows up to 1000.
            if (decimal.TryParse(parameters.units, out value) && value > Math.Abs(orderDetail.VolumeSize))
            {
                orderDetail.ErrorResponseCode = "PRE-FLIGHT";
                // For example, units "1500" against VolumeSize -1000 gives "Requested reduction of
                // 1500 exceeded volume size -1000".
                orderDetail.ErrorResponseReason = string.Format("Requested reduction of {0} exceeded volume size {1}", parameters.units, orderDetail.VolumeSize);
                results.Add(orderDetail);
                return results;
            }
            try
            {
                // Trades are reduced only while the stored price is marked tradeable.
                if (instrument.price.tradeable)
                {
                    // The size is read before the call: a sync while it runs may already show the reduced size.
                    decimal currentUnits = orderDetail.VolumeSize;
                    // The trade is addressed by orderDetail.Id with the account's credentials.
                    var summary = await Rest20.PutTradeCloseAsync(orderDetail.Id, brokerAccount.Broker.Credentials, parameters);
                    if (summary != null)
                    {

                        if (summary.orderFillTransaction != null)
                        {


                            // FinalUnits is worked out from the fill's units and the requested
                            // reduction only for this log entry. It does not feed into the order.
                            MyLogger.LogOrderAction(new Dictionary<string, object>
                            {
                                { "Io", "Response" },
                                { "ExecutionTime", summary.orderFillTransaction.time },
                                { "BrokerAlias", brokerAccount.Alias },
                                { "BrokerId", summary.orderFillTransaction.accountID },
                                { "Type", orderDetail.OrderType.ToString() }, // Convert enum to string
                                { "OrderId", orderDetail.Id },
                                { "Pair", orderDetail.Instrument.displayName },
                                { "StartUnits", Math.Abs(orderDetail.VolumeSize) },
                                { "ReduceUnits", orderDetail.OrderAction.VolumeReduction },
                                { "FinalUnits", Math.Abs(summary.orderFillTransaction.units) - orderDetail.OrderAction.VolumeReduction },
                                { "Pl", summary.orderFillTransaction.pl }
                            }, MyLogger.LogActionType.OrderReduce);
                            // amountClosed takes the sign of VolumeSize, so currentUnits -
                            // amountClosed moves toward zero for both longs and shorts.
                            decimal amountClosed = Math.Abs(summary.orderFillTransaction.units) * Math.Sign(orderDetail.VolumeSize);
                            // On a full close RealizedPL is replaced with this fill's P/L. A
                            // partial close adds to the running total.
                            if (currentUnits - amountClosed == 0)
                            {
                                // For example, a 1000-unit long filled for 1000 units of either
                                // sign gives amountClosed 1000, so 1000 - 1000 = 0 and this
                                // full-close branch runs.
                                orderDetail.VolumeSize = currentUnits - amountClosed;
                                orderDetail.RealizedPL = summary.orderFillTransaction.pl;
                                orderDetail.ResponseReason = summary.orderFillTransaction.reason;
                                orderDetail.ResponseCode = summary.orderFillTransaction.type;
                                // DateTime.Parse throws on a time it cannot read. By then
                                // VolumeSize has already changed, and the catch still returns the
                                // order.
                                orderDetail.ExecutedDateTime = DateTime.Parse(summary.orderFillTransaction.time);
                                results.Add(orderDetail);

                            }
                            else
                            {
                                // For example, a -500 short filled for 200 gives amountClosed
                                // -200, leaving -500 - (-200) = -300.
                                orderDetail.VolumeSize = currentUnits - amountClosed;
                                // Partial closes add up, so after two partial fills RealizedPL
                                // holds the sum of both fills' P/L.
                                orderDetail.RealizedPL += summary.orderFillTransaction.pl;
                                orderDetail.ResponseReason = summary.orderFillTransaction.reason;
                                orderDetail.ResponseCode = summary.orderFillTransaction.type;
                                orderDetail.ExecutedDateTime = DateTime.Parse(summary.orderFillTransaction.time);
                                results.Add(orderDetail);
                            }
                            // notif is worked out but never shown or returned.
                            string notif = MyLanguage.CurrentLanguage.GeneralMarketLabels.Reduced;
                            if (Math.Abs(orderDetail.VolumeSize) + summary.orderFillTransaction.units == 0)
                            {
                                notif = MyLanguage.CurrentLanguage.GeneralMarketLabels.ClosedOrder;
                            }

                        }
                        else if (summary.orderCancelTransaction != null)
                        {
                            // A cancelled close is returned with the broker reason as its error.
                            orderDetail.ErrorResponseReason = summary.orderCancelTransaction.reason;
                            // The cancel's type becomes the error code, and the response fields
                            // stay cleared.
                            orderDetail.ErrorResponseCode = summary.orderCancelTransaction.type;
                            results.Add(orderDetail);
                        }
                        else
                        {
                            // This branch reads orderCancelTransaction, which is null here, so the
                            // logging throws. The exception lands in the outer catch and the order
                            // is added there.
                            MyLogger.LogOrderAction(new Dictionary<string, object>
                            {
                                { "Io", "Response" },
                                { "BrokerAlias", brokerAccount.Alias },
                                { "OrderType", orderDetail.OrderType },
                                { "OrderId", orderDetail.Id },
                                { "Pair", orderDetail.Instrument.displayName },
                                { "StartUnits", Math.Abs(orderDetail.VolumeSize) },
                                { "ReduceUnits", orderDetail.OrderAction.VolumeReduction },
                                { "Reason", summary.orderCancelTransaction.reason }
                            }, MyLogger.LogActionType.OrderReduce,MyLogger.LogAction.Unknown);
                          
                        }
                    }
                    else
                    {
                        // A null reply gets this fixed pair of code and reason.
                        orderDetail.ErrorResponseCode = "response 33x323";
                        orderDetail.ErrorResponseReason = "response error 33x323";
                        results.Add(orderDetail);
                    }
                }
                else
                {
                    // The instrument is refused before any broker call.
                    orderDetail.ErrorResponseCode = "PRE-FLIGHT";
                    orderDetail.ErrorResponseReason = "Instrument " + instrument.displayName + " is not tradeable";
                    results.Add(orderDetail);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    IErrorResponse errorResponse;
                    errorResponse = ErrorResponseFactory.Create(ex.Message);
                    // The structured log records the parsed broker error against this reduce
                    // action.
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                           {
                                { "Io", "Response" },
                                { "Status", "Error" },
                                { "Broker", brokerAccount.Alias },
                                { "Action", "Reduce " + orderDetail.OrderType.ToString() },
                                { "OrderId", orderDetail.Id},
                                { "Message",  errorResponse.errorCode + ": " + errorResponse.errorMessage}
                           }, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                    orderDetail.ErrorResponseCode = errorResponse.errorCode;
                    // The parsed broker message replaces the cleared error reason.
                    orderDetail.ErrorResponseReason = errorResponse.errorMessage;
                }
                catch (Exception ex2)
                {
                    // The fallback log records both exception messages. The order's error fields
                    // stay as they were.
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                           {
                                { "Io", "Response" },
                                { "Status", "Error" },
                                { "Broker", brokerAccount.Alias },
                                { "Action", "Reduce " + orderDetail.OrderType.ToString() },
                                { "OrderId", orderDetail.Id},
                                { "Message",  ex.Message + ": " + ex2.Message}
                           }, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                }
                results.Add(orderDetail);
            }

            // Each path adds at most one entry, the order itself.
            return results;
        }
        /// <summary>
        /// Broker open trades are merged into the account orders. Known ids get refreshed units,
        /// P/L, TP and SL; unknown ids are added as Open orders.
        /// </summary>
        public static async Task ExecuteGetAccountTrades(BrokerAccount brokerAccount)
        {
            //Sync the trades
            List<Trade> activeTrades = await Rest20.GetOpenTradesAsync(brokerAccount.Broker.Credentials);
            // activeTrades is used without a null check and nothing here catches errors, so a REST
            // failure reaches the caller before any order is changed.
            foreach (var trade in activeTrades)
            {
                // The match is by id across all of the account's orders, whatever their group.
                var orderDetail = brokerAccount.Orders.Find(x => x.Id == trade.id);
                // For a known trade the trailing stop is not refreshed here. Only units, P/L,
                // take-profit and stop-loss are.
                if (orderDetail != null)
                {
                    // TP and SL are rebuilt from broker data on every sync, so any local action
                    // flags or extensions on them are dropped.
                    orderDetail.VolumeSize = (long)trade.currentUnits;
                    // P/L and units are overwritten with the broker's current values on every
                    // sync.
                    orderDetail.UnrealizedPL = trade.unRealizedPL;
                    if (trade.takeProfitOrder != null) //handle TP update cases.
                    {
                        var tpDetails = new TakeProfitDetails();
                        tpDetails.price = trade.takeProfitOrder.price;
                        tpDetails.timeInForce = trade.takeProfitOrder.timeInForce;
                        orderDetail.TakeProfitDetails = tpDetails;
                    }
                    else
                        orderDetail.TakeProfitDetails = new TakeProfitDetails();

                    if (trade.stopLossOrder != null) //handle SL update cases.
                    {
                        var slDetails = new StopLossDetails();
                        slDetails.price = trade.stopLossOrder.price;
                        slDetails.timeInForce = trade.stopLossOrder.timeInForce;
                        orderDetail.StopLossDetails = slDetails;
                    }
                    else
                        orderDetail.StopLossDetails = new StopLossDetails();

                }
                else //Not found, assume we have an existing trade that has been pulled in from the platform
                {
                    var carry = new OrderDetail();
                    // The pair is found by display name with "_" turned into "/", across all
                    // accounts. A pair missing from the list throws a null reference here.
                    var currency = MyCurrencies.CurrencyList.Find(x => x.displayName == trade.instrument.Replace("_", "/"));
                    carry.Instrument = currency.instrument;
                    carry.BrokerAccountId = brokerAccount.Id;
                    // Trades found only at the broker enter the list as Open orders.
                    carry.Status = OrderEnums.OrderStatus.Open;
                    carry.EntryPrice = trade.price;
                    carry.Id = trade.id;
                    carry.UnrealizedPL = trade.unRealizedPL;
                    // openTime goes through DateTime.Parse. A time it cannot read throws and ends
                    // the sync part way, with earlier trades already merged.
                    carry.ExecutedDateTime = DateTime.Parse(trade.openTime);
                    // Positive units make the order Long. Zero or negative units make it Short.
                    if (trade.currentUnits > 0)
                        carry.OrderType = OrderEnums.OrderType.Long;
                    else
                        carry.OrderType = OrderEnums.OrderType.Short;
                    // The broker's signed units are kept, so a Short carry has a negative
                    // VolumeSize.
                    carry.VolumeSize = (long)trade.currentUnits;
                    if (trade.takeProfitOrder != null)  //handle TP cases.
                    {
                        // The details get a new Instrument with the broker's "_" name and the
                        // pair's display name.
                        var tpDetails = new TakeProfitDetails(new Instrument { name = trade.instrument, displayName = carry.Instrument.displayName });
                        tpDetails.price = trade.takeProfitOrder.price;
                        tpDetails.timeInForce = trade.takeProfitOrder.timeInForce;
                        carry.TakeProfitDetails = tpDetails;
                    }

                    if (trade.stopLossOrder != null) //handle SL cases.
                    {

                        var slDetails = new StopLossDetails(new Instrument { name = trade.instrument, displayName = carry.Instrument.displayName });
                        slDetails.price = trade.stopLossOrder.price;
                        slDetails.timeInForce = trade.stopLossOrder.timeInForce;
                        carry.StopLossDetails = slDetails;
                    }
                    
                    if (trade.trailingStopLossOrder != null)  //Handle Trailing while we are here.
                    {

                        var tslDetails = new TrailingStopLossDetails(new Instrument { name = trade.instrument, displayName = carry.Instrument.displayName });
                        tslDetails.distance = trade.trailingStopLossOrder.distance;
                        tslDetails.timeInForce = trade.trailingStopLossOrder.timeInForce;
                        tslDetails.trailingStopValue = trade.trailingStopLossOrder.trailingStopValue;
                        tslDetails.id = trade.trailingStopLossOrder.id;
                        // The broker's trailing-stop id is kept so later replaces and cancels can
                        // find it.
                        carry.TrailingStopLossDetails = tslDetails;
                    }
                    brokerAccount.Orders.Add(carry);
                }
            }

            // Build set of active trade IDs
            var activeIds = new HashSet<long>(activeTrades.Select(t => t.id));
            // Below, trade-group orders whose ids are not in the broker's list are removed.
            // Pending orders and staged signals are left alone.
            var activeStrings = activeTrades.Select(x => x.instrument.Replace("_", "/")).Distinct().ToList();


            // Remove any orders not found
            brokerAccount.Orders.RemoveAll(o =>
                o.OrderTypeGroup == OrderEnums.OrderTypeGroup.Trade &&
                !activeIds.Contains(o.Id)
                );

        }

        /// <summary>
        /// This closes the long or short side of a position by instrument. The amount is explicit
        /// units if greater than zero, otherwise "ALL" at 100%, "0" at 0%, or a share of the total
        /// position rounded down.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecutePositionReduceAsync(OrderDetail orderDetail)
        {
            var results = new List<OrderDetail>();
            var brokerAccount = OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId);
            // The pair is looked up for this account, but the request below addresses the position
            // by display name.
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == orderDetail.Instrument.displayName && x.BrokerAccount.Id == orderDetail.BrokerAccountId);
            string reduceAmount = string.Empty;

            orderDetail.ErrorResponseCode = "";
            orderDetail.ErrorResponseReason = "";
            orderDetail.ResponseReason = "";
            orderDetail.ResponseCode = "";
            // Only one side of these parameters is filled in, further down.
            var parameters = new Rest20.PositionCloseParameters();
            //Determine how much to close
            if (orderDetail.OrderAction.VolumeReduction > 0)
            {
                // An explicit unit count wins over any percentage, and its text form is sent as it
                // is.
                reduceAmount = orderDetail.OrderAction.VolumeReduction.ToString();
            }
            else
            {
                // Exactly 100 sends "ALL", so the whole side closes without computing a size.
                // Exactly 0 sends the text "0".
                if (orderDetail.OrderAction.PercentReduction == 100)
                    reduceAmount = "ALL";
                else if (orderDetail.OrderAction.PercentReduction == 0)
                    reduceAmount = "0";
                else
                {
                    // For example, a 2500-unit position at 30% gives 750, which is whole. At 33%
                    // it gives 825, also whole. At 33.3% it gives 832.5, floored to 832 and noted
                    // in ResponseNugget.
                    var pendingAmount = (OperationHelpers.GetTotalVolumeForPosition(orderDetail) * orderDetail.OrderAction.PercentReduction) / 100;
                    // The size comes from GetTotalVolumeForPosition for the whole position, not
                    // from this order's own VolumeSize.
                    var floor = Math.Floor(pendingAmount);
                    var isRounded = floor != pendingAmount;
                    reduceAmount = floor.ToString("0");
                    if (isRounded)
                        orderDetail.ResponseNugget = string.Format("We rounded down your reduction request.  You asked to reduce {0}% which was {1} but your broker requires whole numbers, so we reduced {2} units", orderDetail.OrderAction.PercentReduction, pendingAmount.ToString(), floor);

                }


            }

            // The position is filled in for one side only, chosen by the order's direction. The
            // other side stays unset in the request.
            if (OperationHelpers.IsSellOrder(orderDetail.OrderType)) //sell
                parameters.shortUnits = reduceAmount;
            else //buy
                parameters.longUnits = reduceAmount;


            try
            {
                // The position is closed by the display name as stored, which may use "/" rather
                // than the broker's "_".
                var summary = await Rest20.PutPositionCloseAsync(orderDetail.Instrument.displayName, brokerAccount.Broker.Credentials, parameters);
                // Trades closed by a long fill are removed from the account orders. Short fills do
                // not do this removal.
                if (summary.longOrderFillTransaction != null)
                {
                    // The four branches exclude each other and are tried in this order: long fill,
                    // short fill, short cancel, long cancel. A reply with none of them returns an
                    // empty list.
                    var transaction = summary.longOrderFillTransaction;
                    // The order takes the fill's signed units in place of its requested volume.
                    orderDetail.VolumeSize = (long)transaction.units;
                    // RealizedPL is overwritten with this fill's P/L, not added to it.
                    orderDetail.RealizedPL = transaction.pl; 
                    orderDetail.ExecutedDateTime = DateTime.Parse(summary.longOrderFillTransaction.time);
                    orderDetail.ResponseReason = summary.longOrderFillTransaction.reason;
                    orderDetail.ResponseCode = summary.longOrderFillTransaction.type;
                    orderDetail.Status = OrderEnums.OrderStatus.Executed;
                    results.Add(orderDetail);
                    if (transaction.tradesClosed != null && transaction.tradesClosed.Count > 0)
                    {
                        foreach (TradeReduce closed in transaction.tradesClosed)
                        {
                            BrokerAccount broker = OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId);
                            // Each closed trade is matched by its tradeID against the account's
                            // orders, so it leaves the list right away instead of waiting for the
                            // next trade sync.
                            OrderDetail found = broker.Orders.Find(x => x.Id == closed.tradeID);
                            if (found != null)
                            {
                                broker.Orders.Remove(found);
                            } 
                        }
                    }

                }
                else if (summary.shortOrderFillTransaction != null
                    )
                {
                    var transaction = summary.shortOrderFillTransaction;

                    // Unlike the long fill, the short fill also replaces the order's Id with the
                    // transaction id.
                    orderDetail.Id = transaction.id;
                    orderDetail.VolumeSize = (long)transaction.units;
                    orderDetail.RealizedPL = transaction.pl; 
                    orderDetail.ExecutedDateTime = DateTime.Parse(summary.shortOrderFillTransaction.time);
                    orderDetail.ResponseReason = summary.shortOrderFillTransaction.reason;
                    orderDetail.ResponseCode = summary.shortOrderFillTransaction.type;
                    orderDetail.Status = OrderEnums.OrderStatus.Executed;
                    results.Add(orderDetail);
                }
                else if (summary.shortOrderCancelTransaction != null)
                {
                    // This reads the short fill, which is null in this branch, so the removal loop
                    // below never runs.
                    var transaction = summary.shortOrderFillTransaction;

                    orderDetail.ResponseReason = summary.shortOrderCancelTransaction.reason;
                    // The cancel's type becomes the response code, and Status is still set to
                    // Executed.
                    orderDetail.ResponseCode = summary.shortOrderCancelTransaction.type;
                    orderDetail.ExecutedDateTime = DateTime.Parse(summary.shortOrderCancelTransaction.time);
                    orderDetail.Status = OrderEnums.OrderStatus.Executed;
                    results.Add(orderDetail);
                    if (transaction != null && transaction.tradesClosed != null && transaction.tradesClosed.Count > 0)
                    {
                        foreach (var closed in transaction.tradesClosed)
                        {
                            BrokerAccount broker = OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId);
                            OrderDetail found = broker.Orders.Find(x => x.Id == closed.tradeID);
                            if (found != null)
                            {
                                broker.Orders.Remove(found);
                            }
                        }
                    }
                }
                else if (summary.longOrderCancelTransaction != null)
                {
                    orderDetail.ResponseReason = summary.longOrderCancelTransaction.reason;
                    // The long cancel replaces the order's Id with the cancel transaction's id.
                    orderDetail.Id = summary.longOrderCancelTransaction.id;
                    orderDetail.ResponseCode = summary.longOrderCancelTransaction.type;
                    orderDetail.ExecutedDateTime = DateTime.Parse(summary.longOrderCancelTransaction.time);
                    orderDetail.Status = OrderEnums.OrderStatus.Executed;
                    results.Add(orderDetail);
                }

            }
            catch (Exception ex)  //No Position for XYZ
            {

                try
                {
                    IErrorResponse errorResponse;
                    errorResponse = ErrorResponseFactory.Create(ex.Message);
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                           {
                                { "Io", "Response" },
                                { "Status", "Error" },
                                { "Broker", brokerAccount.Alias },
                                { "Action", "Reduce Position " + orderDetail.Instrument.displayName },
                                { "OrderId", orderDetail.Id},

                                { "Message",  errorResponse.errorCode + ": " + errorResponse.errorMessage}

                           },MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                    // The parsed code and message go on the order, which is added inside this
                    // inner try.
                    orderDetail.ErrorResponseCode = errorResponse.errorCode;
                    orderDetail.ErrorResponseReason = errorResponse.errorMessage;
                    results.Add(orderDetail);
                }
                catch (Exception ex2)
                {
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                           {
                                { "Io", "Response" },
                                { "Status", "Error" },
                                { "Broker", brokerAccount.Alias },
                                { "Action", "Reduce Position " + orderDetail.Instrument.displayName },
                                { "OrderId", orderDetail.Id},
                                { "Message",  ex.Message + ": " + ex2.Message}

                           }, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                    // If the broker error cannot be parsed, the secondary exception's message
                    // fills both error fields.
                    orderDetail.ErrorResponseCode = ex2.Message;
                    orderDetail.ErrorResponseReason = ex2.Message;
                    results.Add(orderDetail);

                }
            }

            // Each path adds at most the order itself.
            return results;
        }
        #endregion
        #region Pending
        /// <summary>
        /// A pending order is replaced at the broker with a new LIMIT or STOP request that has a
        /// new id. The TakeProfitDetails action is not reset here, unlike SL and TS.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecutePendingOrderModifyAsync(OrderDetail pendingOrder)
        {
            var results = new List<OrderDetail>();
            // If no pair matches, instrument is null, and the detail constructors below throw
            // before the try is reached.
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == pendingOrder.Instrument.displayName && x.BrokerAccount.Id == pendingOrder.BrokerAccountId);
            var brokerAccount = OperationHelpers.BrokerAccountFromID(pendingOrder.BrokerAccountId);
            pendingOrder.ErrorResponseCode = "";
            pendingOrder.ErrorResponseReason = "";
            pendingOrder.ResponseReason = "";
            // Response and error fields are cleared so the result holds only this call's outcome.
            pendingOrder.ResponseCode = "";

            MyLogger.LogOrderAction(new Dictionary<string, object>
            {
                { "Io", "Request" },
                { "Broker", OperationHelpers.BrokerAccountFromID(pendingOrder.BrokerAccountId).Alias },
                { "Action", "Modified: " + pendingOrder.OrderType },
                { "OrderId", pendingOrder.Id },
                { "Pair", pendingOrder.Instrument.displayName },
                { "EntryPrice", pendingOrder.EntryPrice },
                { "Volume", Math.Abs(pendingOrder.VolumeSize) }
            }, MyLogger.LogActionType.OrderModify);
            //input fields

            TakeProfitDetails TP = new TakeProfitDetails(instrument.instrument);
            StopLossDetails SL = new StopLossDetails(instrument.instrument);
            TrailingStopLossDetails TS = new TrailingStopLossDetails(instrument.instrument);

            // Create and Replace both copy the current take-profit onto the fresh TP. Its action
            // is set to None, so the copy carries no pending change.
            switch (pendingOrder.TakeProfitDetails.action)
            {
                case UpdateStatus.Create:
                case UpdateStatus.Replace:
                    TP.price = pendingOrder.TakeProfitDetails.price;
                    TP.timeInForce = pendingOrder.TakeProfitDetails.timeInForce;
                    TP.action = UpdateStatus.None;
                    TP.clientExtensions = pendingOrder.TakeProfitDetails.clientExtensions;
                    TP.gtdTime = pendingOrder.TakeProfitDetails.gtdTime;

                    break;
                // None and Cancel both leave TP null, so the replacement order is sent without a
                // take-profit in either case.
                case UpdateStatus.None:
                case UpdateStatus.Cancel:
                    TP = null;
                    break;
            }

            // The stop-loss follows the same rules: Create or Replace copies it, and None or
            // Cancel sends none.
            switch (pendingOrder.StopLossDetails.action)
            {
                case UpdateStatus.Create:
                case UpdateStatus.Replace:

                    SL.price = pendingOrder.StopLossDetails.price;
                    SL.timeInForce = pendingOrder.StopLossDetails.timeInForce;
                    SL.action = UpdateStatus.None;
                    SL.clientExtensions = pendingOrder.StopLossDetails.clientExtensions;
                    SL.gtdTime = pendingOrder.StopLossDetails.gtdTime;

                    break;
                case UpdateStatus.None:
                case UpdateStatus.Cancel:
                    SL = null;
                    break;
            }

            pendingOrder.StopLossDetails.action = UpdateStatus.None;  //Reset after processing

            switch (pendingOrder.TrailingStopLossDetails.action)
            {
                case UpdateStatus.Create:
                case UpdateStatus.Replace:

                    // Only the distance and time-in-force are taken from the current trailing
                    // stop.
                    TS.distance = pendingOrder.TrailingStopLossDetails.distance;
                    TS.timeInForce = pendingOrder.TrailingStopLossDetails.timeInForce;
                    TS.action = UpdateStatus.None;
                    // The trailing stop copies extensions and gtdTime from the stop-loss details.
                    // TS is built but not attached to the request.
                    TS.clientExtensions = pendingOrder.StopLossDetails.clientExtensions;
                    TS.gtdTime = pendingOrder.StopLossDetails.gtdTime;
                    break;
                case UpdateStatus.None:
                case UpdateStatus.Cancel:
                    TS = null;
                    break;
            }
            pendingOrder.TrailingStopLossDetails.action = UpdateStatus.None;  //Reset after processing
            #region IOrderRequest Setup

            var isLimit = pendingOrder.OrderType == OrderEnums.OrderType.LimitBuy || pendingOrder.OrderType == OrderEnums.OrderType.LimitSell;
            // Only LimitBuy and StopBuy count as buys. LimitSell, StopSell and any other type are
            // treated as sells.
            var isBuy = pendingOrder.OrderType == OrderEnums.OrderType.LimitBuy || pendingOrder.OrderType == OrderEnums.OrderType.StopBuy;
            // The new order keeps the current entry price.
            var basePrice = pendingOrder.EntryPrice;
            // The price bound is set 0.01 beyond the entry price, above it for buys and below it
            // for sells. For example, a buy at 1.1000 gets a bound of 1.1100. The fixed 0.01 does
            // not change with instrument precision.
            var priceBound = isBuy ? basePrice + 0.01m : basePrice - 0.01m;
            // The remaining size is |VolumeSize - VolumeReduction|, signed by side. For example,
            // 1000 with a reduction of 200 sells as -800. A leftover reduction from an earlier
            // action also shrinks the order here.
            var volumeSize = isBuy ? Math.Abs(pendingOrder.VolumeSize - pendingOrder.OrderAction.VolumeReduction) : -Math.Abs(pendingOrder.VolumeSize - pendingOrder.OrderAction.VolumeReduction);
            IOrderRequest request;
            // Both request types get the same fields, including GTC time-in-force. Only the
            // request class differs.
            if (isLimit)
                request = new LimitOrderRequest(instrument.instrument)
                {
                    takeProfitOnFill = TP,
                    stopLossOnFill = SL,
                    units = volumeSize,
                    timeInForce = "GTC",
                    price = basePrice,
                    priceBound = priceBound
                };
            else
                request = new StopOrderRequest(instrument.instrument)
                {
                    takeProfitOnFill = TP,
                    stopLossOnFill = SL,
                    units = volumeSize,
                    timeInForce = "GTC",
                    price = basePrice,
                    priceBound = priceBound
                };


            #endregion


            try
            {
                // Nothing is sent while the stored price is not marked tradeable.
                if (instrument.price.tradeable) //only put if tradeable.
                {
                    var summary = await Rest20.PutOrderReplaceAsync(brokerAccount, pendingOrder.Id, request);
                    // The replacement changes the id, so pendingOrder.Id must be updated or later
                    // actions would target the cancelled order. With no create transaction, an
                    // empty list is returned.
                    if (summary.orderCreateTransaction != null)
                    {
                        //Cancel existing order and create a new one with an updated ID.
                        var transaction = summary.orderCreateTransaction;
                        // A limit transaction gives the order its new id and the reason.
                        if (transaction is LimitOrderTransaction cOrder)
                        {
                            if (pendingOrder.TakeProfitDetails == null)
                                pendingOrder.TakeProfitDetails = new TakeProfitDetails();
                            if (pendingOrder.StopLossDetails == null)
                                pendingOrder.StopLossDetails = new StopLossDetails();
                            pendingOrder.Id = cOrder.id;
                            pendingOrder.ResponseReason = cOrder.reason;
                        }
                        else
                        if (transaction is MarketOrderTransaction mktOrder)
                        {
                            // A market order transaction is also accepted and supplies its id and
                            // reason.
                            pendingOrder.Id = mktOrder.id;
                            pendingOrder.ResponseReason = mktOrder.reason;
                        }
                        else
                        if (transaction is StopOrderTransaction sOrder)
                        {
                            // A stop transaction is handled the same way as a limit one.
                            if (pendingOrder.TakeProfitDetails == null)
                                pendingOrder.TakeProfitDetails = new TakeProfitDetails();
                            if (pendingOrder.StopLossDetails == null)
                                pendingOrder.StopLossDetails = new StopLossDetails();
                            pendingOrder.Id = sOrder.id;
                            pendingOrder.ResponseReason = sOrder.reason;
                        }

                        // The type comes from the created transaction whatever its class, so the
                        // code is set even when none of the three casts matched.
                        pendingOrder.ResponseCode = transaction.type;
                        pendingOrder.Status = OrderEnums.OrderStatus.Executed;
                        pendingOrder.TakeProfitDetails = TP ?? new TakeProfitDetails(); // the new order holds only what was sent
                        pendingOrder.StopLossDetails = SL ?? new StopLossDetails();
                        results.Add(pendingOrder);

                    }
                }
                else
                {
                    // The instrument is refused before any broker call.
                    pendingOrder.ErrorResponseCode = "PRE-FLIGHT";
                    pendingOrder.ErrorResponseReason = "Instrument " + instrument.displayName + " is not tradeable";
                    results.Add(pendingOrder);
                }

            }

            catch (Exception ex)
            {

                try
                {
                    IErrorResponse errorResponse;

                    errorResponse = ErrorResponseFactory.Create(ex.Message);
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                           {
                                { "Io", "Response" },
                                { "Status", "Error" },
                                { "Broker", brokerAccount.Alias },
                                { "Action", "Reduce Position " + pendingOrder.Instrument.displayName },
                                { "OrderId", pendingOrder.Id},

                                { "Message",  errorResponse.errorCode + ": " + errorResponse.errorMessage}

                           }, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                    // The parsed code and message replace the cleared error fields.
                    pendingOrder.ErrorResponseCode = errorResponse.errorCode;
                    pendingOrder.ErrorResponseReason = errorResponse.errorMessage;
                    results.Add(pendingOrder);

                }
                catch (Exception ex2)
                {
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                           {
                                { "Io", "Response" },
                                { "Status", "Error" },
                                { "Broker", brokerAccount.Alias },
                                { "Action", "Modify Pending " + pendingOrder.Instrument.displayName },
                                { "OrderId", pendingOrder.Id},

                                { "Message",  ex.Message + ": " + ex2.Message}

                           }, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                    // If the broker error cannot be parsed, the secondary message fills both error
                    // fields.
                    pendingOrder.ErrorResponseCode = ex2.Message;
                    pendingOrder.ErrorResponseReason = ex2.Message;
                    results.Add(pendingOrder);

                }
            }


            // When the reply has a create transaction or an error was caught, the list holds only
            // the order itself.
            return results;
        }
        /// <summary>
        /// Pending orders are created by type. An order with zero units is refused first. Any type
        /// other than Limit or Stop returns an empty list.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecuteCreatePendingOrderAsync(OrderDetail orderDetail)
        {
            var results = new List<OrderDetail>();
            var brokerAccount = OperationHelpers.BrokerAccountFromID(orderDetail.BrokerAccountId);
            // The pair is needed only for the stop paths' tradeable check. If it is missing there,
            // the check throws inside their try and comes back as an error result.
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == orderDetail.Instrument.displayName && x.BrokerAccount.Id ==orderDetail.BrokerAccountId);

            if (orderDetail.VolumeSize == 0)
            {
                orderDetail.ErrorResponseCode = "PRE-FLIGHT";
                // For example, a zero-volume order gets the reason "Invalid units 0".
                orderDetail.ErrorResponseReason = string.Format("Invalid units {0}", orderDetail.VolumeSize);
                orderDetail.ResponseReason = "";
                orderDetail.ResponseCode = "";
                // The refused order is still marked Executed, with the reason only in the error
                // fields.
                orderDetail.Status = OrderEnums.OrderStatus.Executed;
                results.Add(orderDetail);
                return results;
            }

            // The market request only gathers the on-fill attachments that have action Create. It
            // is never sent. Trailing stops are not carried over to pending orders.
            var marketRequest = new MarketOrderRequest(orderDetail.Instrument)
            {
                units = orderDetail.VolumeSize,
            };
            if (orderDetail.TakeProfitDetails.action == UpdateStatus.Create)
                marketRequest.takeProfitOnFill = orderDetail.TakeProfitDetails;
            if (orderDetail.StopLossDetails.action == UpdateStatus.Create)
                marketRequest.stopLossOnFill = orderDetail.StopLossDetails;
            if (orderDetail.TrailingStopLossDetails.action == UpdateStatus.Create)
                marketRequest.trailingStopLossOnFill = orderDetail.TrailingStopLossDetails;

            // Only LimitBuy, LimitSell, StopBuy and StopSell have a case. Each builds its own
            // request from the attachments gathered above.
            switch (orderDetail.OrderType)
            {
                case OrderEnums.OrderType.LimitSell:
                case OrderEnums.OrderType.LimitBuy:

                    // The limit path does not check tradeable, unlike the stop paths. Its price
                    // bound is entry + 0.01 for LimitBuy and entry - 0.01 for LimitSell.
                    var limitRequest = new LimitOrderRequest(orderDetail.Instrument)
                    {
                        takeProfitOnFill = marketRequest.takeProfitOnFill,
                        stopLossOnFill = marketRequest.stopLossOnFill,
                        units = orderDetail.VolumeSize,
                        timeInForce = "GTC",
                        price = orderDetail.EntryPrice,
                        priceBound = orderDetail.OrderType == OrderEnums.OrderType.LimitSell ? orderDetail.EntryPrice - 0.01m : orderDetail.EntryPrice + 0.01m
                    };
                    try
                    {
                        // The limit request goes straight to the broker with the account's
                        // credentials.
                        var summary = await Rest20.PostOrderAsyncToken(brokerAccount.Broker.Credentials, limitRequest);
                        // The created transaction is matched by type. A reply whose create is some
                        // other transaction class falls through to the cancel check.
                        if (summary.orderCreateTransaction is LimitOrderTransaction summaryOrder)
                        {
                            DateTime parsedDateTime;
                            if (DateTime.TryParse(summaryOrder.time, out parsedDateTime))
                            {
                                orderDetail.ExecutedDateTime = parsedDateTime;
                            }

                            // The order takes the broker's new id, which later modify and reduce
                            // calls use.
                            orderDetail.Id = summaryOrder.id;
                            orderDetail.BrokerAccountId = orderDetail.BrokerAccountId;
                            orderDetail.Instrument = orderDetail.Instrument;
                            orderDetail.ResponseReason = summaryOrder.reason;
                            orderDetail.ResponseCode = summaryOrder.type;
                            orderDetail.Status = OrderEnums.OrderStatus.Executed;

                            results.Add(orderDetail);
                        }
                        else if (summary.orderCancelTransaction is OrderCancelTransaction cancelOrder)
                        {
                            // DateTime.Now is used when the cancel time cannot be parsed.
                            var executedDateTime = DateTime.Now;
                            DateTime parsedDateTime;
                            if (DateTime.TryParse(cancelOrder.time, out parsedDateTime))
                                executedDateTime = parsedDateTime;
                            // A cancelled request is reported as a new OrderDetail with the
                            // cancel's id. orderDetail itself is not added and keeps its old Id.
                            OrderDetail orphanRequest = new OrderDetail
                            {
                                Id = cancelOrder.id,
                                BrokerAccountId = orderDetail.BrokerAccountId,
                                Instrument = orderDetail.Instrument,
                                ErrorResponseReason = cancelOrder.reason,
                                ErrorResponseCode = cancelOrder.type,
                                ExecutedDateTime = executedDateTime,
                                Status = OrderEnums.OrderStatus.Executed,
                            };
                            results.Add(orphanRequest);
                        }
                    }
                    catch (Exception ex)
                    {

                        try
                        {
                            IErrorResponse errorResponse;
                            errorResponse = ErrorResponseFactory.Create(ex.Message);
                            MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                            orderDetail.ErrorResponseCode = errorResponse.errorCode;
                            orderDetail.ErrorResponseReason = errorResponse.errorMessage;

                        }
                        catch (Exception ex2)
                        {
                            MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exc44: " + ex2.Message);
                        }
                        // The order is added whether or not the broker error parsed.
                        results.Add(orderDetail);

                    }
                    break;
                case OrderEnums.OrderType.StopBuy:
                    // Stop buys set the price bound 0.01 above entry, so an entry of 1.2500 gives
                    // a bound of 1.2600.
                    var stopRequestLong = new StopOrderRequest(orderDetail.Instrument)
                    {
                        takeProfitOnFill = marketRequest.takeProfitOnFill,
                        stopLossOnFill = marketRequest.stopLossOnFill,
                        units = orderDetail.VolumeSize,
                        timeInForce = "GTC",
                        price = orderDetail.EntryPrice,
                        priceBound = orderDetail.EntryPrice + 0.01m
                    };
                    try
                    {
                        // If the pair is not tradeable nothing is added, so the list comes back
                        // empty without a PRE-FLIGHT result.
                        if (instrument.price.tradeable) //only put if tradeable.
                        {
                            var summary = await Rest20.PostOrderAsyncToken(brokerAccount.Broker.Credentials, stopRequestLong);
                            // Only a StopOrderTransaction counts as a created stop order.
                            if (summary.orderCreateTransaction is StopOrderTransaction summaryOrder)
                            {
                                DateTime parsedDateTime;
                                if (DateTime.TryParse(summaryOrder.time, out parsedDateTime))
                                {
                                    orderDetail.ExecutedDateTime = parsedDateTime;
                                }
                                orderDetail.Id = summaryOrder.id;
                                orderDetail.BrokerAccountId = orderDetail.BrokerAccountId;
                                orderDetail.Instrument = orderDetail.Instrument;
                                orderDetail.ResponseReason = summaryOrder.reason;
                                orderDetail.ResponseCode = summaryOrder.type;
                                orderDetail.Status = OrderEnums.OrderStatus.Executed;

                                results.Add(orderDetail);
                            }
                            else if (summary.orderCancelTransaction is OrderCancelTransaction cancelOrder)
                            {
                                var executedDateTime = DateTime.Now;
                                DateTime parsedDateTime;
                                if (DateTime.TryParse(cancelOrder.time, out parsedDateTime))
                                    executedDateTime = parsedDateTime;
                                OrderDetail orphanRequest = new OrderDetail
                                {
                                    Id = cancelOrder.id,
                                    BrokerAccountId = orderDetail.BrokerAccountId,
                                    Instrument = orderDetail.Instrument,
                                    ErrorResponseReason = cancelOrder.reason,
                                    ErrorResponseCode = cancelOrder.type,
                                    ExecutedDateTime = executedDateTime,
                                    Status = OrderEnums.OrderStatus.Executed,
                                };
                                // As on the limit path, the cancelled request is reported as its
                                // own new result.
                                results.Add(orphanRequest);

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            IErrorResponse errorResponse;
                            errorResponse = ErrorResponseFactory.Create(ex.Message);
                            MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                            orderDetail.ErrorResponseCode = errorResponse.errorCode;
                            orderDetail.ErrorResponseReason = errorResponse.errorMessage;

                        }
                        catch (Exception ex2)
                        {
                            MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exc44: " + ex2.Message);
                        }
                        // The order is added whether or not the broker error parsed.
                        results.Add(orderDetail);

                    }

                    break;
                case OrderEnums.OrderType.StopSell:

                    // Stop sells set the price bound 0.01 below entry, so 1.2500 gives 1.2400.
                    // VolumeSize is sent with its own sign, and nothing here makes it negative for
                    // a sell.
                    var stopRequestShort = new StopOrderRequest(orderDetail.Instrument)
                    {
                        takeProfitOnFill = marketRequest.takeProfitOnFill,
                        stopLossOnFill = marketRequest.stopLossOnFill,
                        units = orderDetail.VolumeSize,
                        timeInForce = "GTC",
                        price = orderDetail.EntryPrice,
                        priceBound = orderDetail.EntryPrice - 0.01m
                    };
                    try
                    {
                        // This has the same tradeable check as the stop-buy path, with the same
                        // empty result when it fails.
                        if (instrument.price.tradeable) //only put if tradeable.
                        {
                            var summary = await Rest20.PostOrderAsyncToken(brokerAccount.Broker.Credentials, stopRequestShort);
                            // Only a StopOrderTransaction counts as a created stop order.
                            if (summary.orderCreateTransaction is StopOrderTransaction summaryOrder)
                            {
                                DateTime parsedDateTime;
                                if (DateTime.TryParse(summaryOrder.time, out parsedDateTime))
                                {
                                    orderDetail.ExecutedDateTime = parsedDateTime;
                                }
                                orderDetail.Id = summaryOrder.id;
                                orderDetail.BrokerAccountId = orderDetail.BrokerAccountId;
                                orderDetail.Instrument = orderDetail.Instrument;
                                orderDetail.ResponseReason = summaryOrder.reason;
                                orderDetail.ResponseCode = summaryOrder.type;
                                orderDetail.Status = OrderEnums.OrderStatus.Executed;

                                results.Add(orderDetail);
                            }
                            else if (summary.orderCancelTransaction is OrderCancelTransaction cancelOrder)
                            {
                                var executedDateTime = DateTime.Now;
                                DateTime parsedDateTime;
                                if (DateTime.TryParse(cancelOrder.time, out parsedDateTime))
                                    executedDateTime = parsedDateTime;
                                OrderDetail orphanRequest = new OrderDetail
                                {
                                    Id = cancelOrder.id,
                                    BrokerAccountId = orderDetail.BrokerAccountId,
                                    Instrument = orderDetail.Instrument,
                                    ErrorResponseReason = cancelOrder.reason,
                                    ErrorResponseCode = cancelOrder.type,
                                    ExecutedDateTime = executedDateTime,
                                    Status = OrderEnums.OrderStatus.Executed,
                                };
                                results.Add(orphanRequest);

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            IErrorResponse errorResponse;
                            errorResponse = ErrorResponseFactory.Create(ex.Message);
                            MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                            orderDetail.ErrorResponseCode = errorResponse.errorCode;
                            orderDetail.ErrorResponseReason = errorResponse.errorMessage;

                        }
                        catch (Exception ex2)
                        {
                            MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exc44: " + ex2.Message);
                        }
                        results.Add(orderDetail);

                    }

                    break;

            }


            // A reply with neither a matching create nor a cancel leaves the list empty.
            return results;
        }

        /// <summary>
        /// Pending orders from the broker are merged into the account by id, and non-Long/Short
        /// orders missing from the broker are removed. Any failure stops the sync without a
        /// message.
        /// </summary>
        public static async Task UpdateAccountPendingOrders(BrokerAccount brokerAccount)
        {
            // The catch below swallows everything. An error part way leaves orders merged up to
            // that point and skips the removal pass.
            try
            {
                // The full list of pending orders is fetched once and used both for merging and
                // for the removal pass.
                var pendingOrders = await Rest20.GetPendingOrdersAsync(brokerAccount.Broker.Credentials);
                foreach (var order in pendingOrders)
                {
                    // Only ids not yet known are added. An order already in the list is not
                    // refreshed from the broker here.
                    if (brokerAccount.Orders.Find(x => x.Id == order.id) == null) //Old/Exact ID Not Found
                    {
                        var detail = new OrderDetail();

                        switch (order.type)
                        {
                            case OrderOrderType.LIMIT:
                            case OrderOrderType.STOP:
                                // LIMIT and STOP both arrive as PriceEntryOrder, so one block
                                // fills them.
                                var _pendingOrder = (PriceEntryOrder)order;
                                detail.BrokerAccountId = brokerAccount.Id;
                                // Orders found here enter the list as Pending and stay until a
                                // later sync no longer sees their id.
                                detail.Status = OrderEnums.OrderStatus.Pending;
                                detail.EntryPrice = _pendingOrder.price;
                                detail.VolumeSize = (long)_pendingOrder.units;
                                detail.Id = _pendingOrder.id;
                                // createTime goes through DateTime.Parse, which throws on a value
                                // it cannot read and ends the sync through the catch.
                                detail.ExecutedDateTime = DateTime.Parse(_pendingOrder.createTime);
                                // The instrument's displayName is set on the default Instrument
                                // object. If no currency matches, a null reference ends the whole
                                // sync.
                                detail.Instrument.displayName = MyCurrencies.CurrencyList.Find(x => x.displayName == _pendingOrder.instrument.Replace("_", "/")).displayName;

                                // The sign of the units gives the side: positive is a buy, and
                                // zero or negative is a sell.
                                if (_pendingOrder.type == OrderOrderType.LIMIT)
                                {
                                    if (_pendingOrder.units > 0)
                                        detail.OrderType = OrderEnums.OrderType.LimitBuy; //Limit to buy
                                    else
                                        detail.OrderType = OrderEnums.OrderType.LimitSell; //Limit to Sell: units is -
                                }
                                else if (_pendingOrder.type == OrderOrderType.STOP)
                                {
                                    if (_pendingOrder.units > 0)
                                        detail.OrderType = OrderEnums.OrderType.StopBuy; //Stop to buy
                                    else
                                        detail.OrderType = OrderEnums.OrderType.StopSell; //Stop to Sell: units is -
                                }
                                if (_pendingOrder.takeProfitOnFill != null)
                                {
                                    var TP = new TakeProfitDetails();
                                    TP.price = _pendingOrder.takeProfitOnFill.price;
                                    TP.timeInForce = _pendingOrder.takeProfitOnFill.timeInForce;
                                    TP.gtdTime = _pendingOrder.takeProfitOnFill.gtdTime;
                                    // The take-profit keeps the price, time-in-force and gtdTime
                                    // of the broker's on-fill order.
                                    detail.TakeProfitDetails = TP;

                                }
                                if (_pendingOrder.stopLossOnFill != null)
                                {
                                    var SL = new StopLossDetails();
                                    SL.price = _pendingOrder.stopLossOnFill.price;
                                    SL.timeInForce = _pendingOrder.stopLossOnFill.timeInForce;
                                    SL.gtdTime = _pendingOrder.stopLossOnFill.gtdTime;
                                    detail.StopLossDetails = SL;
                                }

                                brokerAccount.Orders.Add(detail);



                                break;
                            // Take-profit orders are added with only id, type, status and expiry.
                            // No price, units or instrument is copied.
                            case OrderOrderType.TAKE_PROFIT:
                                var tppendingOrder = (TakeProfitOrder)order;
                                detail.Id = tppendingOrder.id;
                                detail.OrderType = OrderEnums.OrderType.TakeProfit;


                                detail.Status = OrderEnums.OrderStatus.Pending;
                                // A missing gtdTime becomes DateTime.MinValue, meaning the order
                                // has no expiry.
                                detail.ExpiresOn = tppendingOrder.gtdTime == null ? DateTime.MinValue : DateTime.Parse(tppendingOrder.gtdTime);
                                brokerAccount.Orders.Add(detail);
                                break;
                            // Stop-loss orders get the same minimal fields as take-profit orders.
                            case OrderOrderType.STOP_LOSS:
                                var slpendingOrder = (StopLossOrder)order;
                                detail.Id = slpendingOrder.id;
                                detail.OrderType = OrderEnums.OrderType.StopLoss;

                                detail.Status = OrderEnums.OrderStatus.Pending;
                                detail.ExpiresOn = slpendingOrder.gtdTime == null ? DateTime.MinValue : DateTime.Parse(slpendingOrder.gtdTime);
                                brokerAccount.Orders.Add(detail);
                                break;
                            case OrderOrderType.TRAILING_STOP_LOSS:
                                // A trailing stop is not added as its own order. It updates the
                                // trailing stop of the trade it replaces, or failing that the one
                                // whose id matches the tradeID.
                                if (order is TrailingStopLossOrder tslOrder) //Since they dont state this as a separate property, we'll implement as a cast
                                {
                                    // First it looks for an order whose trailing-stop id equals
                                    // the id being replaced. This reads each order's
                                    // TrailingStopLossDetails, so those must be non-null.
                                    var found = brokerAccount.Orders.FirstOrDefault(x => x.TrailingStopLossDetails.id == tslOrder.replacesOrderID);
                                    var foundByTrade = brokerAccount.Orders.FirstOrDefault(x => x.Id == tslOrder.tradeID);

                                    // A match by replaced id takes only the new value and id.
                                    // Distance and other fields stay as they were.
                                    if (found != null)
                                    {
                                        found.TrailingStopLossDetails.trailingStopValue = tslOrder.trailingStopValue;
                                        found.TrailingStopLossDetails.id = tslOrder.id;
                                    }
                                    else if (foundByTrade != null)
                                    {
                                        // A match by trade id takes value, distance, gtdTime,
                                        // extensions and id from the broker order.
                                        foundByTrade.TrailingStopLossDetails.trailingStopValue = tslOrder.trailingStopValue;
                                        foundByTrade.TrailingStopLossDetails.distance = tslOrder.distance;
                                        foundByTrade.TrailingStopLossDetails.gtdTime = tslOrder.gtdTime;
                                        foundByTrade.TrailingStopLossDetails.clientExtensions = tslOrder.clientExtensions;
                                        foundByTrade.TrailingStopLossDetails.id = tslOrder.id;
                                    }
                                }

                                break;
                            // Other order types are not added.
                            default:
                                break;
                        }

                    }
                }
                //REMOVE ORDERS THAT ARENT FOUND. Staged signals are kept locally and are never at the broker.
                foreach (var orderDetail in brokerAccount.Orders.FindAll(x => x.OrderType != OrderEnums.OrderType.Long && x.OrderType != OrderEnums.OrderType.Short
                    && x.OrderTypeGroup != OrderEnums.OrderTypeGroup.StagedSignal && x.OrderTypeGroup != OrderEnums.OrderTypeGroup.StagedSignalOrphaned))
                {
                    // The loop runs over the list FindAll returned, so removing from
                    // brokerAccount.Orders inside it does not disturb the enumeration. Locally
                    // added TakeProfit and StopLoss entries are removed here once the broker no
                    // longer lists them.
                    if (pendingOrders.Find(x => x.id == orderDetail.Id) == null)
                    {
                        brokerAccount.Orders.Remove(orderDetail);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The whole order is cancelled when the reduction equals the volume or the percentage is
        /// 100. Otherwise the order is replaced with a smaller one. An Id of 0 is refused up front.
        /// </summary>
        public static async Task<List<OrderDetail>> ExecutePendingOrderReduceAsync(OrderDetail pendingOrder)
        {
            var results = new List<OrderDetail>();
            CurrencyPairInfo instrument = MyCurrencies.CurrencyList.FirstOrDefault(x => x.displayName == pendingOrder.Instrument.displayName && x.BrokerAccount.Id == pendingOrder.BrokerAccountId);


            // An Id of 0 is refused with a log entry and no broker call.
            if (pendingOrder.Id == 0)
            {
                // For example, an Id of 0 gives the message "Can't close order for id 0".
                var noOrderFoundString = String.Format("Can't close order for id {0}", pendingOrder.Id);
                MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, noOrderFoundString);

                pendingOrder.ErrorResponseCode = "PRE-FLIGHT";
                pendingOrder.ErrorResponseReason = noOrderFoundString;
                results.Add(pendingOrder);
                return results;
            }



            var brokerAccount = OperationHelpers.BrokerAccountFromID(pendingOrder.BrokerAccountId);
            // The unit test compares against the absolute volume. For example, a -1000 order with
            // VolumeReduction 1000 matches and is cancelled outright.
            if (Math.Abs(pendingOrder.VolumeSize) == pendingOrder.OrderAction.VolumeReduction || pendingOrder.OrderAction.PercentReduction == 100) //Close out entire order
            {
                try
                {
                    // The whole order is cancelled by its id.
                    var summary = await Rest20.PutOrderCancelAsync(brokerAccount.Broker.Credentials, pendingOrder.Id);
                    // If the reply has no cancel transaction, the list comes back empty.
                    if (summary.orderCancelTransaction != null)
                    {
                        var transaction = summary.orderCancelTransaction;
                        DateTime parsedDateTime;
                        if (DateTime.TryParse(transaction.time, out parsedDateTime))
                        {
                            pendingOrder.ExecutedDateTime = parsedDateTime;
                        }
                        pendingOrder.ResponseReason = transaction.reason;
                        pendingOrder.ResponseCode = transaction.type;
                        // A cancelled order is marked Executed, like other finished actions in
                        // this class.
                        pendingOrder.Status = OrderEnums.OrderStatus.Executed;
                        results.Add(pendingOrder);
                    }
                }
                catch (Exception ex)  //Exception converting response to (OrderOrderType)"StopLoss", type 'PelsaTec.Oracle.Framework.Factories.ExceptionFactory+Exception'; path '$.orderCancelTransaction.type'.
                {
                    try
                    {
                        IErrorResponse errorResponse;
                        errorResponse = ErrorResponseFactory.Create(ex.Message);
                        MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                        // The parsed broker error goes onto the order, which is added below.
                        pendingOrder.ErrorResponseCode = errorResponse.errorCode;
                        pendingOrder.ErrorResponseReason = errorResponse.errorMessage;

                    }
                    catch (Exception ex2)
                    {
                        MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exc45: " + ex2.Message);
                    }

                    // The order is added whether or not the broker error parsed.
                    results.Add(pendingOrder);
                }


            }
            else //Partial Close - https://oanda.github.io/api-samples/v20/orders/pending_order_create_with_tp_sl.html
            {
                TakeProfitDetails TP = null;
                StopLossDetails SL = null;





                //Determine how the reduction works: a share of the order, or the units given, with the order's sign.
                if (pendingOrder.OrderAction.VolumeReduction == 0)
                    pendingOrder.OrderAction.VolumeReduction = pendingOrder.VolumeSize * (pendingOrder.OrderAction.PercentReduction / 100);
                else
                    pendingOrder.OrderAction.VolumeReduction *= Math.Sign(pendingOrder.VolumeSize);


                // Only TP and SL prices above zero are carried over to the replacement order.
                if (pendingOrder.TakeProfitDetails != null && pendingOrder.TakeProfitDetails.price > 0)
                {
                    // The pair must be found here. If it is missing, this throws outside the try.
                    TP = new TakeProfitDetails(instrument.instrument);
                    TP.price = pendingOrder.TakeProfitDetails.price;
                    TP.timeInForce = pendingOrder.TakeProfitDetails.timeInForce;
                    TP.gtdTime = pendingOrder.TakeProfitDetails.gtdTime;
                }
                if (pendingOrder.StopLossDetails != null && pendingOrder.StopLossDetails.price > 0)
                {
                    SL = new StopLossDetails(instrument.instrument);
                    SL.price = pendingOrder.StopLossDetails.price;
                    SL.timeInForce = pendingOrder.StopLossDetails.timeInForce;
                    SL.gtdTime = pendingOrder.StopLossDetails.gtdTime;
                }

                var isLimit = pendingOrder.OrderType == OrderEnums.OrderType.LimitBuy || pendingOrder.OrderType == OrderEnums.OrderType.LimitSell;
                // Only LimitBuy and StopBuy count as buys when the side and price bound are
                // chosen.
                var isBuy = pendingOrder.OrderType == OrderEnums.OrderType.LimitBuy || pendingOrder.OrderType == OrderEnums.OrderType.StopBuy;
                var basePrice = pendingOrder.EntryPrice;
                // The price bound uses the same fixed 0.01 offset as the modify path.
                var priceBound = isBuy ? basePrice + 0.01m : basePrice - 0.01m;
                // For example, a LimitSell of -1000 at 25% gets VolumeReduction -250 and sends
                // -|-1000 + 250| = -750. An explicit reduction of 200 becomes -200 and gives -800.
                var volumeSize = isBuy ? Math.Abs(pendingOrder.VolumeSize - pendingOrder.OrderAction.VolumeReduction) : -Math.Abs(pendingOrder.VolumeSize - pendingOrder.OrderAction.VolumeReduction);
                IOrderRequest request;
                if (isLimit)
                    request = new LimitOrderRequest(instrument.instrument)
                    {
                        takeProfitOnFill = TP,
                        stopLossOnFill = SL,
                        units = volumeSize,
                        timeInForce = "GTC",
                        price = basePrice,
                        priceBound = priceBound
                    };
                else
                    request = new StopOrderRequest(instrument.instrument)
                    {
                        takeProfitOnFill = TP,
                        stopLossOnFill = SL,
                        units = volumeSize,
                        timeInForce = "GTC",
                        price = basePrice,
                        priceBound = priceBound
                    };


                try
                {
                    // The replacement is sent for the existing id, and the reply's create
                    // transaction holds the new order.
                    var summary = await Rest20.PutOrderReplaceAsync(brokerAccount, pendingOrder.Id, request);
                    if (summary.orderCreateTransaction != null)
                    {
                        //Cancel existing order and create a new one with an updated ID.
                        var transaction = summary.orderCreateTransaction;
 
                        // The new order's id and time come from whichever stop or limit
                        // transaction the reply holds.
                        if (transaction is StopOrderTransaction cOrder)
                        {
                            pendingOrder.Id = cOrder.id;
                            DateTime parsedDateTime;
                            if (DateTime.TryParse(cOrder.time, out parsedDateTime))
                            {
                                pendingOrder.ExecutedDateTime = parsedDateTime;
                            }
                            pendingOrder.ResponseReason = cOrder.reason;
                            pendingOrder.ResponseCode = cOrder.type;
                            
                        }
                        else if (transaction is LimitOrderTransaction orderTransaction)
                        {
                            pendingOrder.Id = orderTransaction.id;
                            DateTime parsedDateTime;
                            if (DateTime.TryParse(orderTransaction.time, out parsedDateTime))
                            {
                                pendingOrder.ExecutedDateTime = parsedDateTime;
                            }
                            pendingOrder.ResponseReason = orderTransaction.reason;
                            pendingOrder.ResponseCode = orderTransaction.type;

                        }
                        // Status and the result are set even when the created transaction is
                        // neither type. In that case the old Id stays.
                        pendingOrder.Status = OrderEnums.OrderStatus.Executed;
                        results.Add(pendingOrder);

                    }
                }
                catch (Exception ex)  //Exception converting response to (OrderOrderType)"StopLoss", type 'PelsaTec.Oracle.Framework.Factories.ExceptionFactory+Exception'; path '$.orderCancelTransaction.type'.
                {
                    try
                    {
                        IErrorResponse errorResponse;
                        errorResponse = ErrorResponseFactory.Create(ex.Message);
                        MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderReduce, errorResponse.errorCode + " " + errorResponse.errorMessage + " Exception: " + ex.Message);
                        pendingOrder.ErrorResponseCode = errorResponse.errorCode;
                        pendingOrder.ErrorResponseReason = errorResponse.errorMessage;

                    }
                    catch (Exception ex2)
                    {
                        MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.OrderModify, "Exc45: " + ex2.Message);
                    }

                    // The order is added whether or not the broker error parsed.
                    results.Add(pendingOrder);
                }
            }

            return results;
        }
        #endregion
        #endregion
        #region Streaming
        /// <summary>
        /// Maps each account id to the token of its running price stream. Every access takes a lock
        /// on the dictionary itself. Entries are overwritten but never removed.
        /// </summary>
        private static readonly Dictionary<string, CancellationTokenSource> PriceStreams = new Dictionary<string, CancellationTokenSource>();

        /// <summary>
        /// Starts StartPricingStream in the background for the account's pairs and returns. One
        /// stream runs per account: a new call cancels the previous one.
        /// </summary>
        public static Task GetCurrencyStream(BrokerAccount brokerAccount, CurrencyPairInfo[] pairs)
        {
            // The broker's instrument name is used when present. Without one, "EUR/USD" becomes
            // "EUR_USD". Duplicates are dropped.
            var instruments = pairs.Select(x => x.instrument?.name ?? x.displayName.Replace("/", "_")).Distinct().ToList();
            var cancellation = new CancellationTokenSource();
            // The lock makes replacing the token and cancelling the old one a single step for
            // concurrent callers on the same account.
            lock (PriceStreams)
            {
                // The old stream is cancelled but not awaited. It stops at its next check between
                // lines.
                if (PriceStreams.TryGetValue(brokerAccount.Id, out var previous))
                    previous.Cancel();
                PriceStreams[brokerAccount.Id] = cancellation;
            }
            // With no instruments no stream starts, but any earlier stream for the account has
            // already been cancelled.
            if (instruments.Count > 0)
                Task.Run(() => StartPricingStream(brokerAccount, instruments, cancellation.Token)).ContinueWith(t =>
                    MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.AppNotice, "Price stream failed: '" + brokerAccount.Alias + "': " + t.Exception.GetBaseException().Message), TaskContinuationOptions.OnlyOnFaulted);
            // Returns at once, before the stream has opened. Stream failures show up only in the
            // log, through the continuation that runs when the task faults.
            return Task.CompletedTask;
        }

        /// <summary>
        /// The stream sends a snapshot first and then one JSON object per line. Heartbeat lines are
        /// skipped. Each price updates the matching pair for this account until the stream ends or
        /// cancellation is requested.
        /// </summary>
        public static async Task StartPricingStream(BrokerAccount brokerAccount, List<string> instruments, CancellationToken cancellationToken)
        {
            // snapshot = true asks for current prices first, so pairs get a value without waiting
            // for the next change.
            var parameters = new Rest20.PricingStreamParameters
            {
                instruments = instruments,
                snapshot = true
            };

            try
            {
                MyLogger.CreateLogNotify("Price stream opening: '" + brokerAccount.Alias + "'", MyLogger.LogActionType.AppNotice);

                // The request uses the account's credentials. A failure here escapes and is logged
                // by GetCurrencyStream's continuation.
                var response = await Rest20.GetPricingStreamToken(brokerAccount.Broker.Credentials, parameters);

                // Log success
                MyLogger.CreateLogNotify("Price stream opened: '" + brokerAccount.Alias + "'", MyLogger.LogActionType.AppNotice);

                // Process response stream
                using (var stream = response.GetResponseStream())
                using (var reader = new StreamReader(stream))
                {
                    try
                    {
                        // Cancellation is checked only between lines, so a ReadLineAsync that is
                        // blocking returns only when the next line or end-of-stream arrives.
                        while (!cancellationToken.IsCancellationRequested)
                        {
                            // Each line is expected to hold one complete JSON object.
                            string line = await reader.ReadLineAsync();
                            // null means the server closed the stream.
                            if (line == null)
                            {
                                MyLogger.CreateLogWarning("Price stream ended unexpectedly: '" + brokerAccount.Alias + "'", MyLogger.LogActionType.AppNotice);
                                return; // End of stream
                            }

                            // Heartbeats are recognised by a plain substring test on the raw JSON,
                            // written with no spaces around the colon.
                            if (!string.IsNullOrWhiteSpace(line) && !line.Contains("\"type\":\"HEARTBEAT\""))
                            {
                                // A line that is not valid JSON throws here. The exception is
                                // rethrown, ends the stream, and is logged by GetCurrencyStream's
                                // continuation.
                                var price = JsonConvert.DeserializeObject<Price>(line);
                                // Objects without an instrument name are ignored.
                                if (price != null && !String.IsNullOrEmpty(price.instrument))
                                {
                                    // The broker's "_" is turned into "/" to match the display
                                    // names. Prices for pairs not in the list are ignored.
                                    var currency = MyCurrencies.CurrencyList.FirstOrDefault(c => c.BrokerAccount.Id == brokerAccount.Id && c.displayName == price.instrument.Replace("_", "/"));
                                    // The match needs both this account and the display name, so
                                    // the same pair held by another account is not updated.
                                    if (currency != null)
                                    {
                                        currency.LastPriceRefresh = DateTime.UtcNow;
                                        // The whole Price object is replaced, so a reader of
                                        // currency.price sees either the old price or the new one,
                                        // never a mix of fields.
                                        currency.price = price;
                                    }
                                }
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Expected when cancellationToken is signaled
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Any failure returns the pairs gathered so far, often an empty list, without logging.
        /// displayName keeps the broker's "_" form.
        /// </summary>
        public static async Task<List<CurrencyPairInfo>> GetCurrencyPrices(BrokerAccount brokerAccount, List<string> currencies)
        {
            var pricingParameters = new Rest20.PricingParameters();
            // The instrument list is passed to the broker unchanged.
            pricingParameters.instruments = currencies;

            var _templist = new List<CurrencyPairInfo>();
            try
            {
                // A REST failure lands in the empty catch, so callers get whatever was built
                // before the error.
                var prices = await Rest20.GetPricingAsync(brokerAccount.Broker.Credentials, pricingParameters);

                foreach (var price in prices)
                {
                    // Only price, account and displayName are set. Instrument and precision keep
                    // their defaults.
                    var currencyPair = new CurrencyPairInfo
                    {
                        price = price,
                        BrokerAccount = brokerAccount,
                        displayName = price.instrument,
                    };
                    _templist.Add(currencyPair);
                }
            }
            catch (Exception)
            {
            }

            return _templist;
        }
        /// <summary>
        /// Instruments are read from the bridge's price service. Each one is always marked
        /// tradeable, with one ask and one bid bucket of liquidity 1. A fetch failure is logged and
        /// returns the partial list.
        /// </summary>
        public static async Task<List<CurrencyPairInfo>> GetSELRERIAPrices(BrokerAccount brokerAccount)
        {
            var _templist = new List<CurrencyPairInfo>();

            try
            {
                // A new HttpClient is created and disposed on each call.
                using (HttpClient httpClient = new HttpClient())
                {
                    // The URL is read from the InstrumentListService entry of the credentials.
                    string url = brokerAccount.Broker.Credentials.GetServer(Rest20Credentials.EServer.InstrumentListService);
                    // GetStringAsync throws on a non-success HTTP status, and the catch below logs
                    // it.
                    string json = await httpClient.GetStringAsync(url);

                    // A body of "null" gives a null list, and the loop then throws into the catch.
                    var prices = JsonConvert.DeserializeObject<List<InstrumentPrice>>(json);

                    foreach (var price in prices)
                    {
                        // Each entry becomes a pair whose Instrument has no name set, so
                        // GetCurrencyStream falls back to the display name for it.
                        var currencyPair = new CurrencyPairInfo
                        {
                            BrokerAccount = brokerAccount,
                            displayName = price.displayName,
                            precision = price.precision,
                            instrument = new Instrument { displayName = price.displayName, displayPrecision = price.precision },
                            price = new Price
                            {
                                instrument = price.displayName,
                                time = price.timestamp,
                                tradeable = true,
                                type = price.type,
                                closeoutAsk = price.ask,
                                closeoutBid = price.bid,
                                asks = new List<PriceBucket> { new PriceBucket { price = price.ask, liquidity = 1 } },
                                bids = new List<PriceBucket> { new PriceBucket { price = price.bid, liquidity = 1 } }
                            }
                        };

                        // Pairs are added one by one, so a failure part way leaves the ones
                        // already added in the returned list.
                        _templist.Add(currencyPair);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged as an application notice, and the method still returns
                // normally.
                MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.AppNotice, "Failed to fetch instruments: " + ex.Message);
            }

            return _templist;
        }

        #endregion
    }


}
