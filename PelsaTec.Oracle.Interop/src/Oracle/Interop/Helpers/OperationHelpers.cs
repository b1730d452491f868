/*
 * Static queries over the shared MyBrokers.CurrentBrokers list, which each call reads afresh, with
 * no state of its own. They list instrument names, group open orders into positions per
 * instrument, order type and account, total volumes, find an account by id and classify order
 * types. Position and volume queries use isPendingOrder to leave out stop and limit orders, so
 * only market buy and sell orders count as positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec.Oracle.Interop.Helpers
{
    public class OperationHelpers
    {
        /// <summary>
        /// Takes orders from enabled brokers only, skips orders with no instrument or an empty
        /// display name, then removes duplicates and sorts by the default string order.
        /// </summary>
        public static List<string> GetUniqueEnabledInstruments()
        {
            return MyBrokers.CurrentBrokers.Where(b => b.Enabled).SelectMany(b => b.Orders).Where(o => o.Instrument != null && !String.IsNullOrEmpty(o.Instrument.displayName)).Select(o => o.Instrument.displayName).Distinct().OrderBy(name => name).ToList();
        }

        public class OrderPosition
        {
            public string Instrument { get; set; }
            /// <summary>
            /// Holds the order type's ToString text, which GetTotalVolumeForPositions later
            /// compares against order types.
            /// </summary>
            public string Position { get; set; }
            public string BrokerAccountId { get; set; }
            public decimal UnrealizedPL { get; set; }
            /// <summary>
            /// Signed sum of VolumeSize, so opposite signs cancel, unlike the absolute totals
            /// elsewhere.
            /// </summary>
            public decimal Volume { get; set; }
        }


        
        /// <summary>
        /// Groups the selected non-pending orders by instrument name, order type and account. Each
        /// group's profit and volume are then summed over every matching order the brokers hold for
        /// those accounts, not only the selected ones.
        /// </summary>
        public static List<OrderPosition> GetUniquePositions(List<OrderDetail> selectedOrders)
        {
            var relevantAccounts = selectedOrders.Select(o => o.BrokerAccountId).Distinct();
            return selectedOrders.Where(o => !isPendingOrder(o.OrderType)).GroupBy(o => new { InstrumentDisplayName = o.Instrument.displayName, OrderType = o.OrderType, BrokerAccountId = o.BrokerAccountId  }).Select(g =>
            {
                var relevantOrders = MyBrokers.CurrentBrokers.Where(b => relevantAccounts.Contains(b.Id)).SelectMany(b => b.Orders).Where(o => !isPendingOrder(o.OrderType) && o.Instrument != null && o.Instrument.displayName == g.Key.InstrumentDisplayName && o.OrderType == g.Key.OrderType && o.BrokerAccountId == g.Key.BrokerAccountId);
                return new OrderPosition { Instrument = g.Key.InstrumentDisplayName, Position = g.Key.OrderType.ToString(), BrokerAccountId = g.Key.BrokerAccountId, UnrealizedPL = relevantOrders.Sum(x => x.UnrealizedPL), Volume = relevantOrders.Sum(x => x.VolumeSize) };
            }).ToList();
        }

        public static decimal GetTotalVolume(List<OrderDetail> selectedOrders)
        {
            decimal total = 0;
            foreach (OrderDetail orderDetail in selectedOrders)
            {
                // Absolute values are added, so volumes of -2 and 3 give 5; an empty list gives 0.
                total += Math.Abs(orderDetail.VolumeSize);
            }
            return total;
        }

        public static decimal GetTotalVolumeForPosition(OrderDetail orderDetail)
        {
            // Unlike the position queries, this sum does not skip pending orders.
            return MyBrokers.CurrentBrokers.Where(b => b.Id == orderDetail.BrokerAccountId).SelectMany(b => b.Orders).Where(o => o.Instrument != null && o.Instrument.displayName == orderDetail.Instrument.displayName && o.OrderType == orderDetail.OrderType).Sum(o => Math.Abs(o.VolumeSize));
        }
        
        public static decimal GetTotalVolumeForPositions(List<OrderDetail> selectedOrders)
        {
            // Positions are distinct by key, so each broker order matches at most one position and
            // is counted once.
            var positions = GetUniquePositions(selectedOrders);
            var relevantAccounts = selectedOrders.Select(o => o.BrokerAccountId).Distinct();
            decimal total = 0;
            foreach (OrderPosition pos in positions)
            {
                total += MyBrokers.CurrentBrokers.Where(b => relevantAccounts.Contains(b.Id)).SelectMany(b => b.Orders).Where(o => !isPendingOrder(o.OrderType) && o.Instrument != null && (o.Instrument.displayName == pos.Instrument && o.OrderType.ToString() == pos.Position && o.BrokerAccountId == pos.BrokerAccountId)).Sum(o => Math.Abs(o.VolumeSize));
            }
            return total;
        }

        public static BrokerAccount BrokerAccountFromID(string id)
        {
            // Matches either the broker's Id or its summary id; an account with no summary is
            // matched by Id alone, and null comes back when nothing matches.
            return MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Id == id || x.Summary?.id == id);
        }

        public static bool OrderIsValidCheck(OrderDetail orderDetail, out string reason)
        {
            reason = "ok";
            return true;
        }

        public static bool OrderListIsValidCheck(IEnumerable<OrderDetail> orders)
        {
            string message = string.Empty;
            foreach (OrderDetail order in orders)
            {
                if (!OrderIsValidCheck(order, out message))
                    return false;
            }

            return true;
        }

        public static bool IsSellOrder(OrderEnums.OrderType type)
        {
            switch (type)
            {
                case OrderEnums.OrderType.sell:
                case OrderEnums.OrderType.sellstop:
                case OrderEnums.OrderType.selllimit:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True if the display label is a sell-family label.
        /// </summary>
        public static bool IsSellOrder(string typeString)
        {
            if (string.IsNullOrWhiteSpace(typeString))
                return false;
            // Trimming and lowercasing make " Sell Stop " match, but "sellstop" without the space
            // does not.
            var t = typeString.Trim().ToLowerInvariant();
            return t == "sell" || t == "sell stop" || t == "sell limit";
        }

        

        public static bool isPendingOrder(OrderEnums.OrderType type)
        {
            // Market buy and sell orders return false, as do any other types.
            return type == OrderEnums.OrderType.sellstop || type == OrderEnums.OrderType.buystop || type == OrderEnums.OrderType.selllimit || type == OrderEnums.OrderType.buylimit;
        }
    }
}
