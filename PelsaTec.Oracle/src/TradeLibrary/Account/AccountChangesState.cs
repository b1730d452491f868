/*
 * Extends CalculatedAccountState with per-order, per-trade and per-position state lists, which
 * stay null unless assigned or deserialized.
 */
using System.Collections.Generic;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Position;
using PelsaTec.Oracle.TradeLibrary.Trade;

namespace PelsaTec.Oracle.TradeLibrary.Account
{
    public class AccountChangesState : CalculatedAccountState
    {
        public List<DynamicOrderState> orders { get; set; }
        public List<CalculatedTradeState> trades { get; set; }
        public List<CalculatedPositionState> positions { get; set; }
    }
}
