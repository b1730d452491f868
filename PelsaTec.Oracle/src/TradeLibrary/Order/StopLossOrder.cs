/*
 * Exit order data with a price, an optional nullable distance, and fields for the
 * guaranteed-execution flag and premium.
 */
namespace PelsaTec.Oracle.TradeLibrary.Order
{
    public class StopLossOrder : ExitOrder
    {
        public decimal price { get; set; }
        public decimal? distance { get; set; }

        public bool guaranteed { get; set; }

        public decimal guaranteedExecutionPremium { get; set; }
    }
}
