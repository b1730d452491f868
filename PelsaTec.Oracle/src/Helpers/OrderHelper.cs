/*
 * Converts order types to and from text. In one direction it maps each type to a label from the
 * current language's label sets; in the other it parses an enum name back to a type. Labels are
 * read from MyLanguage.CurrentLanguage on every call, so a language switch changes later results
 * without any cached text.
 */
using System;
using PelsaTec.Languages;

namespace PelsaTec.Oracle.Helpers
{
    public static class OrderHelper
    {
        /// <summary>
        /// Chooses the label by order type. shortText matters only for the two market sides: true
        /// gives the bare Buy or Sell label, false the full BuyMarket or SellMarket label.
        /// </summary>
        public static string OrderTypeToString(Enum.OrderEnums.OrderType orderType, int count = 0, bool shortText = true)
        {
            switch (orderType)
            {
                case Enum.OrderEnums.OrderType.BuyMarket:
                    if (!shortText)
                    {
                        return MyLanguage.CurrentLanguage.GeneralMarketLabels.BuyMarket;
                    }
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Buy;
                case Enum.OrderEnums.OrderType.SellMarket:
                    if (!shortText)
                    {
                        return MyLanguage.CurrentLanguage.GeneralMarketLabels.SellMarket;
                    }
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Sell;
                case Enum.OrderEnums.OrderType.BuyLimit:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.BuyLimit;
                case Enum.OrderEnums.OrderType.SellLimit:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.SellLimit;
                case Enum.OrderEnums.OrderType.BuyStop:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.BuyStop;
                case Enum.OrderEnums.OrderType.SellStop:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.SellStop;
                // The gameplan event types, which have no side.
                case Enum.OrderEnums.OrderType.MARKET:
                    // This label comes from the WindowHome set, while every other case reads
                    // GeneralMarketLabels.
                    return MyLanguage.CurrentLanguage.WindowHome.Market;
                case Enum.OrderEnums.OrderType.LIMIT:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.Limit;
                case Enum.OrderEnums.OrderType.marketClose:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseOrder;
                case Enum.OrderEnums.OrderType.marketClosePosition:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.CloseEntirePosition;
                case Enum.OrderEnums.OrderType.marketModify:
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyOrder;
                case Enum.OrderEnums.OrderType.marketModifyTPSL:
                    // Built from three labels, giving text shaped "<ModifyOrder> <TP>/<SL>".
                    return MyLanguage.CurrentLanguage.GeneralMarketLabels.ModifyOrder + " " + MyLanguage.CurrentLanguage.GeneralMarketLabels.TP + "/" + MyLanguage.CurrentLanguage.GeneralMarketLabels.SL;
                default:
                    // A type not listed here yields an empty string, not an exception, so callers
                    // may get a blank label.
                    return string.Empty;
            }
        }

        /// <summary>
        /// The order type named by the text: the exact name first, since several names differ
        /// only in case (MARKET and Market), then any case.
        /// </summary>
        public static Enum.OrderEnums.OrderType StringToOrderType(string orderType)
        {
            // IsDefined with a string compares names case-sensitively, so "MARKET" and "Market"
            // each resolve to their own member here.
            if (System.Enum.IsDefined(typeof(Enum.OrderEnums.OrderType), orderType))
                return (Enum.OrderEnums.OrderType)System.Enum.Parse(typeof(Enum.OrderEnums.OrderType), orderType);
            // Reached when no exact name matches. The case-insensitive parse also accepts numeric
            // text such as "3", and throws ArgumentException for unknown text.
            return (Enum.OrderEnums.OrderType)System.Enum.Parse(typeof(Enum.OrderEnums.OrderType), orderType, true);
        }
    }
}
