/*
 * Account model extending AccountSummary with its trade, position and order lists; Position and
 * Order are written qualified since the bare names resolve to namespaces here.
 */
using System.Collections.Generic;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Position;
using PelsaTec.Oracle.TradeLibrary.Trade;

namespace PelsaTec.Oracle.TradeLibrary.Account
{
    public class Account : AccountSummary
    {
        public List<TradeSummary> trades { get; set; }
        public List<Position.Position> positions { get; set; }
        public List<Order.Order> orders { get; set; }
    }
}
