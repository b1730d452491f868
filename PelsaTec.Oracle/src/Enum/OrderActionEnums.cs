using System;

namespace PelsaTec.Oracle.Enum
{
    public class OrderActionEnums
    {
        /// <summary>
        /// Values are numbered from zero by position; reordering changes any stored or serialized
        /// numbers.
        /// </summary>
        public enum Activity
        {
            Reduce,
            Close,
            // REDUCE (dialog_TPS) sends a 0% reduction with new TP/SL actions: a modify.
            Modify, REDUCE = Modify,
            // UpdateTradeSetup (FormMain.RefreshAndOrders CreateOrder, TargetGroup AddTradeIntoBroker) opens an order.
            Create, UpdateTradeSetup = Create
        }

        public enum TargetGroup
        {
            InProfit, MainTerminated = InProfit,
            Active, MainActive = Active,
            Selected, OPEN = Selected,
            Specified, SpecifiedTrade = Specified,
            All,
            AddTradeIntoBroker
        }

        public enum Gatekeep
        {
            Execute, None = Execute,
            Confirm, Dialog = Confirm, ON = Confirm
        }
    }
}
