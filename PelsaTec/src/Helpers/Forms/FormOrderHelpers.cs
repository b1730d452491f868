/*
 * Computes entry, take-profit and stop-loss prices in an order terminal's NumericUpDown controls
 * from the instrument's current price and pip offsets. Each control's Minimum and Maximum are
 * narrowed so that TP and SL stay on the proper side of the entry. Sell types flip the sign of the
 * pip offset, and buys use the ask while sells use the bid. RefreshTPPrices and RefreshSLPrices
 * read the entry from the pair-price control, so calling them after RefreshTerminalPrice makes
 * them use the freshly set entry. Every refresh saves and restores the caret in the control's
 * inner text box, so a user typing in it keeps their position.
 */
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Settings;
using System;
using System.Windows.Forms;

namespace PelsaTec.Helpers.Forms
{
    public static class FormOrderHelpers
    {
        public static void RefreshTPPrices(OrderEnums.OrderType orderType, bool force,
            NumericUpDown numericTP, NumericUpDown numericTPPips, NumericUpDown numericPairPrice,
            CheckBox checkboxTPPips)
        {
            // The NumericUpDown's child at index 1 is taken as its edit box. If it is not a
            // TextBox, the as-cast gives null, the caret falls back to 0, and the text rewrite
            // below is skipped.
            var tpTextBox = numericTP.Controls[1] as TextBox;
            var cursorPos = tpTextBox?.SelectionStart ?? 0;

            decimal price = numericPairPrice.Value;
            // The configured minimum is added on top of the user's pips and defaults to 1 when
            // unset. Example: 10 pips with minimum 1 gives 11, which becomes -11 for a sell.
            int pips = (int)numericTPPips.Value + (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumTakeProfitPips ?? 1);

            if (orderType == OrderEnums.OrderType.SELL_MARKET ||
                orderType == OrderEnums.OrderType.SELL_LIMIT ||
                orderType == OrderEnums.OrderType.SELL_STOP)
            {
                // For sell orders the take-profit lies below the price, so the pip offset (with
                // the minimum pips already added) is negated.
                pips = -pips;
            }

            // A TP the user typed is kept unless it is still 0, pips mode is on, or the caller
            // forces a recompute.
            if (numericTP.Value == 0 || checkboxTPPips.Checked || force)
            {
                decimal result = CalculationHelper.AdjustPrice(price, pips);
                // The result is clamped into the control's range because assigning Value outside
                // Minimum..Maximum throws ArgumentOutOfRangeException.
                numericTP.Value = Math.Min(Math.Max(result, numericTP.Minimum), numericTP.Maximum);
            }

            if (tpTextBox != null)
            {
                // The text is reformatted to the control's precision, e.g. DecimalPlaces 5 gives
                // format "F5". The caret is then capped to the new text length.
                tpTextBox.Text = numericTP.Value.ToString(string.Format("F{0}", numericTP.DecimalPlaces));
                tpTextBox.SelectionStart = Math.Min(cursorPos, tpTextBox.Text.Length);
            }
        }

        public static void RefreshSLPrices(OrderEnums.OrderType orderType, bool force,
            NumericUpDown numericSL, NumericUpDown numericSLPips, NumericUpDown numericPairPrice,
            CheckBox checkboxSLPips)
        {
            var slTextBox = numericSL.Controls[1] as TextBox;
            var cursorPos = slTextBox?.SelectionStart ?? 0;

            decimal price = numericPairPrice.Value;
            // Unlike the TP refresh, a zero or negative entry leaves the SL control and its text
            // untouched.
            if (price <= 0) return;

            int pips = (int)numericSLPips.Value + (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumStopLossPips ?? 1);

            if (orderType == OrderEnums.OrderType.SELL_MARKET ||
                orderType == OrderEnums.OrderType.SELL_LIMIT ||
                orderType == OrderEnums.OrderType.SELL_STOP)
            {
                pips = -pips;
            }

            if (numericSL.Value == 0 || checkboxSLPips.Checked || force)
            {
                // The offset is negated again, so SL lands opposite TP. A buy with 11 pips calls
                // AdjustPrice(price, -11), while a sell, already at -11, calls it with +11.
                decimal result = CalculationHelper.AdjustPrice(price, -pips);
                numericSL.Value = Math.Min(Math.Max(result, numericSL.Minimum), numericSL.Maximum);
            }

            if (slTextBox != null)
            {
                slTextBox.Text = numericSL.Value.ToString(string.Format("F{0}", numericSL.DecimalPlaces));
                slTextBox.SelectionStart = Math.Min(cursorPos, slTextBox.Text.Length);
            }
        }

        /// <summary>
        /// The first checked box in this fixed order wins. With none checked, BUY_MARKET is
        /// returned.
        /// </summary>
        public static OrderEnums.OrderType GetCheckedOrderType(CheckBox buyMarket, CheckBox buyLimit, CheckBox buyStop,
                                                               CheckBox sellMarket, CheckBox sellLimit, CheckBox sellStop)
        {
            if (buyMarket.Checked) return OrderEnums.OrderType.BUY_MARKET;
            if (buyLimit.Checked) return OrderEnums.OrderType.BUY_LIMIT;
            if (buyStop.Checked) return OrderEnums.OrderType.BUY_STOP;
            if (sellMarket.Checked) return OrderEnums.OrderType.SELL_MARKET;
            if (sellLimit.Checked) return OrderEnums.OrderType.SELL_LIMIT;
            if (sellStop.Checked) return OrderEnums.OrderType.SELL_STOP;

            return OrderEnums.OrderType.BUY_MARKET;
        }

        public static void RefreshTerminalPrice(
            CheckBox tpPriceCheckbox, CheckBox tpPricePipsCheckbox,
            CheckBox slPriceCheckbox, CheckBox slPricePipsCheckbox,
            CheckBox priceCheckbox, CheckBox pricePipsCheckbox,
            NumericUpDown tpPriceNumeric, NumericUpDown tpPricePipsNumeric,
            NumericUpDown slPriceNumeric, NumericUpDown slPricePipsNumeric,
            NumericUpDown priceNumeric, NumericUpDown pricePipsNumeric,
            OrderEnums.OrderType orderType, Oracle.Models.CurrencyPairInfo currency,
            OrderDetail order = null)
        {
            // An existing order overrides both orderType and currency. The instrument is matched
            // by display name and broker account id, and no match leaves currency null, so the
            // method returns below.
            if (order != null)
            {
                orderType = order.OrderType;
                currency = MyCurrencies.CurrencyList.Find(x =>
                    x.displayName == order.Instrument.displayName && x.BrokerAccount.Id == order.BrokerAccountId);
            }

            if (currency == null) return;

            decimal bid;
            decimal ask;
            decimal calculatedPrice = 0;

            // The top of book is read at index 0 of both bids and asks. Nothing changes until bids
            // is present, and asks must then hold at least one entry as well.
            if (currency.price.bids != null)
            {
                bid = currency.price.bids[0].price;
                ask = currency.price.asks[0].price;

                decimal lastValue = 0;
                // Here the TP minimum defaults to 4 pips when unset, and the SL minimum to 1.
                var minTakeProfitPips = MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumTakeProfitPips ?? 4;
                var minStopLossPips = MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumStopLossPips ?? 1;

                // One pip is taken as the smallest step of the TP control, and both gaps use it.
                // Example: 5 decimal places give 0.00001, so 4 TP pips give a gap of 0.00004.
                decimal minTPValue = (decimal)Math.Pow(10, -tpPriceNumeric.DecimalPlaces);
                var minimumTPPips = minTakeProfitPips * minTPValue;
                var minimumSLPips = minStopLossPips * minTPValue;

                var pips = (int)pricePipsNumeric.Value;

                var priceTextBox = priceNumeric.Controls[1] as TextBox;
                var priceCursorPos = priceTextBox?.SelectionStart ?? 0;

                // The first switch picks the base price and finishes the market types completely.
                // The pending types only set a base price, a pip sign and sometimes the entry
                // range, and the second switch completes them.
                switch (orderType)
                {
                    case OrderEnums.OrderType.BUY_MARKET:
                        {
                            if (pricePipsCheckbox.Checked)
                            {
                                calculatedPrice = CalculationHelper.AdjustPrice(ask, pips);
                            }
                            else
                            {
                                calculatedPrice = CalculationHelper.AdjustPrice(ask, 0);
                            }

                            // The range a pending type narrowed is reopened before the price is
                            // clamped and assigned.
                            priceNumeric.Minimum = 0;
                            priceNumeric.Maximum = decimal.MaxValue;
                            // With the range just reopened, this clamp only lifts a negative price
                            // to 0.
                            lastValue = Math.Max(Math.Min(calculatedPrice, priceNumeric.Maximum), priceNumeric.Minimum);
                            priceNumeric.Value = lastValue;
                            // For a buy, TP must sit at least the gap above the entry and SL at
                            // least the gap below it. Example: entry 1.10000 with gaps 0.00004 and
                            // 0.00001 gives TP min 1.10004 and SL max 1.09999. Raising Minimum
                            // above a control's Value pulls that Value up with it.
                            tpPriceNumeric.Minimum = lastValue + minimumTPPips;
                            tpPriceNumeric.Maximum = decimal.MaxValue;
                            slPriceNumeric.Maximum = lastValue - minimumSLPips;
                            slPriceNumeric.Minimum = 0;
                        };
                        break;

                    // For a buy stop the entry floor is the ask with no ceiling. The pips are
                    // applied in the second switch.
                    case OrderEnums.OrderType.BUY_STOP:
                        {
                            calculatedPrice = ask;
                            priceNumeric.Minimum = calculatedPrice;
                            priceNumeric.Maximum = decimal.MaxValue;
                        }
                        break;

                    // For a buy limit the entry is capped at the ask, and the pips are negated so
                    // the offset moves below it.
                    case OrderEnums.OrderType.BUY_LIMIT:
                        {
                            calculatedPrice = ask;
                            pips = -pips;
                            priceNumeric.Minimum = 0;
                            priceNumeric.Maximum = calculatedPrice;
                        }
                        break;

                    case OrderEnums.OrderType.SELL_MARKET:
                        {
                            if (pricePipsCheckbox.Checked)
                            {
                                calculatedPrice = CalculationHelper.AdjustPrice(bid, pips);
                            }
                            else
                            {
                                calculatedPrice = CalculationHelper.AdjustPrice(bid, 0);
                            }

                            priceNumeric.Minimum = 0;
                            priceNumeric.Maximum = decimal.MaxValue;
                            lastValue = Math.Max(Math.Min(calculatedPrice, priceNumeric.Maximum), priceNumeric.Minimum);
                            priceNumeric.Value = lastValue;
                            tpPriceNumeric.Minimum = 0;
                            // Sells mirror buys: TP is capped at the gap below the entry, and SL
                            // starts the gap above it.
                            tpPriceNumeric.Maximum = lastValue - minimumTPPips;
                            slPriceNumeric.Maximum = decimal.MaxValue;
                            slPriceNumeric.Minimum = lastValue + minimumSLPips;
                        }
                        break;

                    case OrderEnums.OrderType.SELL_LIMIT:
                        {
                            // For a sell limit the entry floor is the bid with no ceiling.
                            calculatedPrice = bid;
                            priceNumeric.Minimum = calculatedPrice;
                            priceNumeric.Maximum = decimal.MaxValue;
                        }
                        break;

                    case OrderEnums.OrderType.SELL_STOP:
                        {
                            // For a sell stop only the base price and pip sign are set here. Its
                            // range is set in the second switch, and only in pips mode.
                            calculatedPrice = bid;
                            pips = -pips;
                        }
                        break;

                    default: // Do nothing
                        break;
                }

                switch (orderType)
                {
                    case OrderEnums.OrderType.BUY_STOP:
                    case OrderEnums.OrderType.BUY_LIMIT:
                        {
                            // In pips mode the offset price is clamped and written to the control.
                            // Otherwise the control's Value is left alone, and the TP/SL bounds
                            // follow the clamped base price instead.
                            if (pricePipsCheckbox.Checked)
                            {
                                calculatedPrice = CalculationHelper.AdjustPrice(calculatedPrice, pips);
                                lastValue = Math.Max(Math.Min(calculatedPrice, priceNumeric.Maximum), priceNumeric.Minimum);
                                priceNumeric.Value = lastValue;
                            }
                            else
                                lastValue = Math.Max(Math.Min(calculatedPrice, priceNumeric.Maximum), priceNumeric.Minimum);

                            tpPriceNumeric.Minimum = lastValue + minimumTPPips;
                            tpPriceNumeric.Maximum = decimal.MaxValue;
                            slPriceNumeric.Maximum = lastValue - minimumSLPips;
                            slPriceNumeric.Minimum = 0;
                        }
                        break;

                    case OrderEnums.OrderType.SELL_LIMIT:
                    case OrderEnums.OrderType.SELL_STOP:
                        {
                            if (pricePipsCheckbox.Checked)
                            {
                                calculatedPrice = CalculationHelper.AdjustPrice(calculatedPrice, pips);
                                // The adjusted price becomes the entry's ceiling here, so the
                                // clamp on the next line can only lift a negative value to 0.
                                priceNumeric.Minimum = 0;
                                priceNumeric.Maximum = calculatedPrice;
                                lastValue = Math.Max(Math.Min(calculatedPrice, priceNumeric.Maximum), priceNumeric.Minimum);
                                priceNumeric.Value = lastValue;
                            }
                            else
                                lastValue = Math.Max(Math.Min(calculatedPrice, priceNumeric.Maximum), priceNumeric.Minimum);

                            // For pending sells, TP is bounded from above and SL from below, at
                            // the same gaps from lastValue.
                            tpPriceNumeric.Minimum = 0;
                            tpPriceNumeric.Maximum = lastValue - minimumTPPips;
                            slPriceNumeric.Maximum = decimal.MaxValue;
                            slPriceNumeric.Minimum = lastValue + minimumSLPips;
                        }
                        break;

                    default:
                        break;
                }

                // The caret is restored only if it still fits the current text. The entry text is
                // not reformatted, unlike in the TP and SL refreshes.
                if (priceTextBox != null && priceCursorPos <= priceTextBox.Text.Length)
                    priceTextBox.SelectionStart = priceCursorPos;
            }
        }
    }
}
