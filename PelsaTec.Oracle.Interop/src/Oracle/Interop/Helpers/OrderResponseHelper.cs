/*
 * Turns a batch of broker replies for reduce, modify and create requests into one OrderResultInfo
 * per order. Each handler walks the details in order and resolves the broker account through
 * OperationHelpers.BrokerAccountFromID. It decides success from the error reason first and then
 * from a per-action list of accepted response reasons. It writes a structured debug or error
 * record through MyLogger.LogOrderAction and, on success, an info line built from a template in
 * the current language. Afterwards it resets each detail's OrderAction and response fields, so the
 * same OrderDetail objects can carry the next reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelsaTec.Extensions;
using PelsaTec.Interop.Logging;
using PelsaTec.Interop.Templates;
using PelsaTec.Languages;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec.Oracle.Interop.Helpers
{
    /// <summary>
    /// Holds no state. The three handlers share one shape and differ in which reasons count as
    /// success, which log action types they use, how ErrorMessage is built and which response
    /// fields they reset.
    /// </summary>
    public static class OrderResponseHelper
    {
        /// <summary>
        /// Logs each reduce reply and returns one result per order. Each detail's response fields
        /// are cleared afterward, so calling twice on the same list reports every order as
        /// successful.
        /// </summary>
        public static List<OrderResultInfo> HandleReduceOrderResponse(List<OrderDetail> results)
        {
            // Exactly one entry is added per detail, so index i of the returned list matches
            // results[i]. An empty input gives an empty list and logs nothing.
            var list = new List<OrderResultInfo>();
            foreach (var detail in results)
            {
                // Alias and BaseCurrency are read from this account below, so each detail's
                // BrokerAccountId has to match a current broker's Id or summary id.
                var broker = OperationHelpers.BrokerAccountFromID(detail.BrokerAccountId);
                var isError = false;
                // Any error reason outranks the normal response reason.
                if (!string.IsNullOrEmpty(detail.ErrorResponseReason))
                {
                    isError = true;
                }
                else
                    switch (detail.ResponseReason)
                    {
                        // An empty reason counts as success for a reduce.
                        case "":
                        // Each of these reasons marks the reduce as done. For example, a reply
                        // with an empty error reason and ResponseReason MARKET_ORDER_TRADE_CLOSE
                        // gives Success true.
                        case "MARKET_ORDER_POSITION_CLOSEOUT":
                        case "CLIENT_REQUEST":
                        case "CLIENT_ORDER":
                        case "REPLACEMENT":
                        case "MARKET_ORDER_TRADE_CLOSE":
                        case "MARKET_ORDER":
                        // A staged signal removed locally (ExecuteRemoveStagedSignals).
                        case "Requested":
                            break;
                        // Listed to make the halted reason explicit; it ends up the same as any
                        // unknown reason.
                        case "MARKET_HALTED":
                        default:
                            // A null ResponseReason also ends here, because no case label matches
                            // null.
                            isError = true;
                            break;
                    }

                if (!isError)
                {
                    // These keys become the fields of the structured debug record. RealizedPl is
                    // formatted in the broker's base currency, not the order's.
                    var inputs = new Dictionary<string, object>
                    {
                        { "Io", "Response" },
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Reduced {detail.OrderType}" },
                        { "OrderId", detail.Id },
                        { "Status",  MyLanguage.CurrentLanguage.GeneralAppLabels.Success },
                        { "Pair", detail.Instrument.displayName },
                        { "RealizedPl", detail.RealizedPL.FormatAsCurrency(broker.BaseCurrency) },
                        { "ResponseMessage", $"{detail.ResponseCode}: {detail.ResponseReason}" }
                    };
                    // The nugget key is added only when there is text, so the debug record omits
                    // it otherwise.
                    if (!string.IsNullOrWhiteSpace(detail.ResponseNugget))
                        inputs["ATTENTION"] = detail.ResponseNugget;

                    MyLogger.LogOrderAction(inputs, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Debug);
                    
                    // Fills the reduce template of the active language. It gets its own
                    // dictionary, without the Io, Status and ResponseMessage keys of the debug
                    // record.
                    var message = MyTemplateMethods.FormatTemplate(MyLanguage.CurrentLanguage.WindowHome.LogOrderReducedTemplate, new Dictionary<string, object>
                    {
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Reduced {detail.OrderType}" },
                        { "OrderId", detail.Id },
                        { "Pair", detail.Instrument.displayName },
                        { "RealizedPl", detail.RealizedPL.FormatAsCurrency(broker.BaseCurrency) }
                    });

                    // Append the entire ATTENTION nugget to the log line.
                    var logMessage = string.IsNullOrWhiteSpace(detail.ResponseNugget)
                        ? message
                        : $"{message} — ATTENTION: {detail.ResponseNugget}";
                    // Written at Info level under OrderReduce, apart from the Debug record above.
                    MyLogger.WriteLog(MyLogger.LogAction.Info, MyLogger.LogActionType.OrderReduce, logMessage);
                } else
                {
                    // ResponseMessage here is built only from the error code and reason. ATTENTION
                    // is always present, as an empty string when there is no nugget, whereas the
                    // success record leaves the key out.
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                    {
                        { "Io", "Response" },
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Reduce failed for {detail.OrderType}" },
                        { "Status",  MyLanguage.CurrentLanguage.GeneralAppLabels.Error },
                        { "OrderId", detail.Id },
                        { "Pair", detail.Instrument.displayName },
                        { "ResponseMessage", $"{detail.ErrorResponseCode}: {detail.ErrorResponseReason}" },
                        { "ATTENTION", string.IsNullOrWhiteSpace(detail.ResponseNugget) ? "" : detail.ResponseNugget }
                    }, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                
                }

                // Reached with an empty error reason; an error here means the response reason was
                // unrecognised or halted, and the message is built from the response reason.
                if (detail.ErrorResponseReason == string.Empty)
                {
                    // Example: an empty error reason with ResponseReason MARKET_HALTED gives
                    // Success false and an ErrorMessage of the response code, a colon and
                    // MARKET_HALTED.
                    list.Add(new OrderResultInfo
                    {
                        OrderId = detail.Id,
                        Activity = "Reduce",
                        Success = !isError,
                        BrokerAlias = broker.Alias,
                        ErrorMessage = isError ? detail.ResponseCode + ": " + detail.ResponseReason : null
                    });
                } else
                {
                    // Also reached when ErrorResponseReason is null. A null error reason with an
                    // accepted response reason still gives Success true, with ErrorMessage null.
                    list.Add(new OrderResultInfo
                    {
                        OrderId = detail.Id,
                        Activity = "Reduce",
                        Success = !isError,
                        BrokerAlias = broker.Alias,
                        ErrorMessage = isError ? detail.ErrorResponseCode + ": " + detail.ErrorResponseReason : null
                    });
                }

                // Resets the reply so the next response on this detail starts clean.
                detail.OrderAction = new OrderAction();
                // Fields are reset to empty strings, not null, which the empty-string comparisons
                // in these handlers expect on the next reply.
                detail.ResponseCode = string.Empty;
                detail.ResponseReason = string.Empty;
                detail.ResponseNugget = string.Empty;
                detail.ErrorResponseCode = string.Empty;
                detail.ErrorResponseReason = string.Empty;
            }

            return list;
        }

        /// <summary>
        /// Same flow as reduce but with its own success list, which also accepts the
        /// replaced-request reason. The nugget is neither logged nor cleared here.
        /// </summary>
        public static List<OrderResultInfo> HandleModifyOrderResponse(List<OrderDetail> results)
        {
            var list = new List<OrderResultInfo>();
            foreach (var detail in results)
            {
                // Same lookup as in reduce, and the same need for a matching broker, since Alias
                // is read below.
                var broker = OperationHelpers.BrokerAccountFromID(detail.BrokerAccountId);
                var isError = false;
                if (!string.IsNullOrEmpty(detail.ErrorResponseReason))
                {
                    isError = true;
                } else
                    switch (detail.ResponseReason)
                    {
                        case "":
                        // CLIENT_REQUEST_REPLACED is accepted only by this handler; reduce and
                        // create send it to their default error case.
                        case "CLIENT_REQUEST_REPLACED":
                        case "CLIENT_REQUEST":
                        case "CLIENT_ORDER":
                        case "REPLACEMENT":
                        case "MARKET_ORDER_TRADE_CLOSE":
                        case "MARKET_ORDER":
                            break;
                        case "MARKET_HALTED":
                        default:
                            isError = true;
                            break;
                    }

                if (!isError)
                {
                    // The debug record leaves out OrderId and Pair, which appear only in the info
                    // line. NewVolume is the absolute size, so a VolumeSize of -1000 logs as 1000.
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                    {
                        { "Io", "Response" },
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Modified {detail.OrderType}" },
                        { "Status",  MyLanguage.CurrentLanguage.GeneralAppLabels.Success },
                        { "NewVolume", Math.Abs(detail.VolumeSize) },
                        { "ResponseMessage", $"{detail.ResponseCode}: {detail.ResponseReason}" }
                    }, MyLogger.LogActionType.OrderModify, MyLogger.LogAction.Debug);
                    // Unlike the reduce info line, this template input includes the response code
                    // and reason.
                    var message = MyTemplateMethods.FormatTemplate(MyLanguage.CurrentLanguage.WindowHome.LogOrderModifiedTemplate, new Dictionary<string, object>
                    {
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Modified {detail.OrderType}" },
                        { "OrderId", detail.Id },
                        { "Pair", detail.Instrument.displayName },
                        { "ResponseMessage", $"{detail.ResponseCode}: {detail.ResponseReason}" }
                    });
                    MyLogger.WriteLog(MyLogger.LogAction.Info, MyLogger.LogActionType.OrderModify, message);
                } else
                {
                    // The error record is filed under the reduce action type, not modify.
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                    {
                        { "Io", "Response" },
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Update failed for {detail.OrderType}" },
                        { "Status",  MyLanguage.CurrentLanguage.GeneralAppLabels.Error },
                        { "OrderId", detail.Id },
                        { "Pair", detail.Instrument.displayName },
                        { "ResponseMessage", $"{detail.ErrorResponseCode}: {detail.ErrorResponseReason}" }
                    }, MyLogger.LogActionType.OrderReduce, MyLogger.LogAction.Error);
                }

                // Activity is left unset for modify results.
                list.Add(new OrderResultInfo
                {
                    OrderId = detail.Id,
                    Success = !isError,
                    BrokerAlias = broker.Alias,
                    ErrorMessage = isError ? detail.ErrorResponseReason : null
                });
                // OrderAction gets a new instance instead of being edited, so any reference to the
                // old one keeps its values. ResponseNugget is not among the fields reset here.
                detail.OrderAction = new OrderAction();
                detail.ResponseCode = string.Empty;
                detail.ResponseReason = string.Empty;
                detail.ErrorResponseCode = string.Empty;
                detail.ErrorResponseReason = string.Empty;
            }

            return list;
        }

        /// <summary>
        /// Every order in the batch is handled and yields its own result; each detail's response
        /// fields are cleared afterward.
        /// </summary>
        public static List<OrderResultInfo> HandleCreateOrderResponse(List<OrderDetail> results)
        {
            var list = new List<OrderResultInfo>();
            foreach (var detail in results)
            {
                // Same account lookup; Alias is read from it in both log branches and in the
                // result.
                var broker = OperationHelpers.BrokerAccountFromID(detail.BrokerAccountId);
                var isError = false;
                // A null error reason counts as an error here, unlike the null-tolerant checks in
                // the other handlers.
                if (detail.ErrorResponseReason != string.Empty)
                {
                    isError = true;
                } else
                {
                    // Creation succeeds only for the two order reasons; an empty reason is a
                    // failure, unlike reduce and modify.
                    switch (detail.ResponseReason)
                    {
                        case "MARKET_ORDER":
                        case "CLIENT_ORDER":
                            break;
                        // Has its own case, but sets the same flag as the default branch.
                        case "MARKET_HALTED":
                            isError = true;
                            break;
                        // Reasons that reduce or modify accept, such as CLIENT_REQUEST,
                        // REPLACEMENT or an empty string, count as a failed create here, and so
                        // does a null reason.
                        default:
                            isError = true;
                            break;
                    }
                }

                if (!isError)
                {
                    // Status falls back to an empty string when the localized success label is
                    // null. The other handlers pass the label unchanged. The order id is logged
                    // under the key Id rather than OrderId.
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                    {
                        { "Io", "Response" },
                        { "BrokerAlias", broker.Alias },
                        { "Action", "Create " + detail.OrderType.ToString() },
                        { "Status",  MyLanguage.CurrentLanguage.GeneralAppLabels.Success ?? "" },
                        { "EntryPrice", detail.EntryPrice },
                        { "Pair", detail.Instrument.displayName },
                        { "Id", detail.Id },
                        { "Volume", Math.Abs(detail.VolumeSize) },
                        { "ResponseMessage", $"{detail.ResponseCode}: {detail.ResponseReason}" }
                    }, MyLogger.LogActionType.OrderCreate, MyLogger.LogAction.Debug);
                    // Reuses the modified-order template for the info line.
                    var message = MyTemplateMethods.FormatTemplate(MyLanguage.CurrentLanguage.WindowHome.LogOrderModifiedTemplate, new Dictionary<string, object>
                    {
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Created {detail.OrderType}" },
                        { "OrderId", detail.Id },
                        { "Pair", detail.Instrument.displayName },
                        { "ResponseMessage", $"{detail.ResponseCode}: {detail.ResponseReason}" }
                    });
                    MyLogger.WriteLog(MyLogger.LogAction.Info, MyLogger.LogActionType.OrderCreate, message);
                } else
                {
                    // Uses the "Update failed" action text but files the record under OrderCreate.
                    MyLogger.LogOrderAction(new Dictionary<string, object>
                    {
                        { "Io", "Response" },
                        { "BrokerAlias", broker.Alias },
                        { "Action", $"Update failed for {detail.OrderType}" },
                        { "Status",  MyLanguage.CurrentLanguage.GeneralAppLabels.Error },
                        { "OrderId", detail.Id },
                        { "Pair", detail.Instrument.displayName },
                        { "ResponseMessage", $"{detail.ErrorResponseCode}: {detail.ErrorResponseReason}" }
                    }, MyLogger.LogActionType.OrderCreate, MyLogger.LogAction.Error);
                }

                // ErrorMessage is the bare error reason, without the code. When the failure came
                // from the response reason, the error reason was empty, so ErrorMessage is an
                // empty string rather than null.
                list.Add(new OrderResultInfo
                {
                    OrderId = detail.Id,
                    Success = !isError,
                    BrokerAlias = broker.Alias,
                    ErrorMessage = isError ? detail.ErrorResponseReason : null
                });
                // ResponseNugget is not reset, so a nugget from this reply stays on the detail.
                detail.OrderAction = new OrderAction();
                detail.ResponseCode = string.Empty;
                detail.ResponseReason = string.Empty;
                detail.ErrorResponseCode = string.Empty;
                detail.ErrorResponseReason = string.Empty;
            }

            return list;
        }

        /// <summary>
        /// Per-order outcome; ErrorMessage is null on success.
        /// </summary>
        public class OrderResultInfo
        {
            /// <summary>
            /// Copied from OrderDetail.Id.
            /// </summary>
            public long OrderId { get; set; }
            /// <summary>
            /// The inverse of the handler's error flag for that detail.
            /// </summary>
            public bool Success { get; set; }
            public string BrokerAlias { get; set; }
            public string ErrorMessage { get; set; }
            /// <summary>
            /// Set to "Reduce" only by HandleReduceOrderResponse; modify and create results leave
            /// it null.
            /// </summary>
            public string Activity { get; set; }
        }
    }
}
