using System;
using Newtonsoft.Json;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Models;

namespace PelsaTec.Oracle.TradeLibrary.Order
{
    /// <summary>
    /// The app's own view of a trade, pending order or staged signal. Instrument, OrderAction and
    /// the three exit details start non-null: callers write into them on fresh objects.
    /// </summary>
    public class OrderDetail
    {
        public long Id { get; set; }
        public string BrokerAccountId { get; set; }
        public Instrument.Instrument Instrument { get; set; } = new Instrument.Instrument();
        public OrderEnums.OrderType OrderType { get; set; }
        public OrderEnums.OrderTypeGroup OrderTypeGroup { get; set; }
        public OrderEnums.OrderStatus Status { get; set; }
        public OrderAction OrderAction { get; set; } = new OrderAction();

        public string ResponseCode { get; set; } = string.Empty;
        public string ResponseReason { get; set; } = string.Empty;
        public string ResponseNugget { get; set; } = string.Empty;
        public string ErrorResponseCode { get; set; } = string.Empty;
        public string ErrorResponseReason { get; set; } = string.Empty;

        public DateTime ExecutedDateTime { get; set; }
        public DateTime ExpiresOn { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.Now;

        public decimal EntryPrice { get; set; }
        public decimal UnrealizedPL { get; set; }
        public decimal RealizedPL { get; set; }
        public decimal VolumeSize { get; set; }

        public int Sequence { get; set; }
        public string TradeNotes { get; set; }

        public TakeProfitDetails TakeProfitDetails { get; set; } = new TakeProfitDetails();
        public StopLossDetails StopLossDetails { get; set; } = new StopLossDetails();
        public TrailingStopLossDetails TrailingStopLossDetails { get; set; } = new TrailingStopLossDetails();

        /// <summary>
        /// Older name of BrokerAccountId.
        /// </summary>
        [JsonIgnore]
        public string brokerAccountId { get => BrokerAccountId; set => BrokerAccountId = value; }

        /// <summary>
        /// A copy through JSON; the [JsonIgnore] members (price information) are not copied.
        /// </summary>
        public OrderDetail DeepClone()
        {
            return JsonConvert.DeserializeObject<OrderDetail>(JsonConvert.SerializeObject(this));
        }
    }
}
