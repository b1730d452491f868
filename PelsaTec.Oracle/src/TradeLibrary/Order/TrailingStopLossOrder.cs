/*
 * Exit order holding a distance and a trailing stop value, both non-nullable.
 */
namespace PelsaTec.Oracle.TradeLibrary.Order
{
    public class TrailingStopLossOrder : ExitOrder
    {
        public decimal distance { get; set; }
        public decimal trailingStopValue { get; set; }
    }
}
