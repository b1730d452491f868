/*
 * Price entry order that adds only an optional, nullable price bound.
 */
namespace PelsaTec.Oracle.TradeLibrary.Order
{
    public class StopOrder : PriceEntryOrder
    {
        public decimal? priceBound { get; set; }
    }
}
