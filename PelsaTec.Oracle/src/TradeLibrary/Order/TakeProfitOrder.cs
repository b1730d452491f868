/*
 * Exit order whose only added data is a non-nullable price.
 */
namespace PelsaTec.Oracle.TradeLibrary.Order
{
    public class TakeProfitOrder : ExitOrder
    {
        public decimal price { get; set; }
    }
}
