/*
 * Keeps the order terminal's entry price, take-profit and stop-loss NumericUpDown controls
 * consistent with the selected order type and the current quote. RefreshTerminalPrice sets the
 * entry price and narrows the TP and SL ranges around it. RefreshTPPrices and RefreshSLPrices read
 * the entry price from the pair price control and add a pip offset plus a configured minimum,
 * flipping direction for sell types. CalculationHelper.AdjustPrice turns pip offsets into prices,
 * and each refresh puts the text box caret back where the user left it.
 */
using System;
using System.Windows.Forms;
using BriveBex.Forms.main;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec
{
    public static class FormOrderHelpers
    {

        /// <summary>
        /// Refreshes the controls that can be calculated from changes made in another correlative control.
        ///
        /// Performs calculations that are related to the one that just been typed with a value.
        ///
        /// </summary>
        public static void RefreshTPPrices(OrderEnums.OrderType orderType, bool force, NumericUpDown numeric_orders_TPPrice, NumericUpDown numeric_orders_TPPricePips, NumericUpDown numeric_orders_PairPrice, CheckBox checkbox_orders_TPPricePips)
        {

            // Controls[1] is taken as the control's inner text box; if the cast fails, tbTP is
            // null and the text and caret step at the end is skipped.
            var tbTP = numeric_orders_TPPrice.Controls[1] as TextBox;
            int tpcursor = tbTP?.SelectionStart ?? 0;

            decimal basePrice = numeric_orders_PairPrice.Value;

            int pricewithpips = (int)numeric_orders_TPPricePips.Value;
            // minPipsSign gives the configured minimum the same direction as the user's pips: a
            // buy with 20 pips and a minimum of 1 passes an offset of 21, and a sell passes -21.
            int minPipsSign = 1;

            if (orderType == OrderEnums.OrderType.Sell || orderType == OrderEnums.OrderType.SellStop ||
                orderType == OrderEnums.OrderType.SellLimit)
            {
                pricewithpips = -pricewithpips;
                minPipsSign = -1;
            }

            // The TP is recomputed only when it is still zero, pips mode is on, or the caller
            // forces it, so a manually typed price survives other refreshes.
            if ((numeric_orders_TPPrice.Value == 0M || checkbox_orders_TPPricePips.Checked) || force)
            {
                // The configured minimum (default 1 pip) is applied in the same direction as the
                // user's pips, and the result is clamped to the control's range because setting
                // Value outside it throws.
                decimal tpprice = Math.Min(Math.Max(CalculationHelper.AdjustPrice(basePrice, (pricewithpips + minPipsSign * (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumTakeProfitPips ?? 1))), numeric_orders_TPPrice.Minimum), numeric_orders_TPPrice.Maximum);
                numeric_orders_TPPrice.Value = tpprice;
            }

            if (tbTP != null)
            {
                // The text is rewritten with exactly DecimalPlaces digits (for example F5), and
                // the caret index is capped at the new text length.
                tbTP.Text = numeric_orders_TPPrice.Value.ToString(string.Format("F{0}", numeric_orders_TPPrice.DecimalPlaces));
                tbTP.SelectionStart = Math.Min(tpcursor, tbTP.Text.Length);
            }
        }

        public static void RefreshSLPrices(OrderEnums.OrderType orderType, bool force, NumericUpDown numeric_orders_SLPrice, NumericUpDown numeric_orders_SLPricePips, NumericUpDown numeric_orders_PairPrice, CheckBox checkbox_orders_SLPricePips)
        {

            var tbSL = numeric_orders_SLPrice.Controls[1] as TextBox;
            int slcursor = tbSL?.SelectionStart ?? 0;

            decimal basePrice = numeric_orders_PairPrice.Value;
            // Unlike the TP refresh, a zero or negative base price leaves the SL control
            // untouched.
            if (basePrice <= 0)
                return;

            int pricewithpips = (int)numeric_orders_SLPricePips.Value;
            int minPipsSign = 1;

            if (orderType == OrderEnums.OrderType.Sell || orderType == OrderEnums.OrderType.SellStop ||
                orderType == OrderEnums.OrderType.SellLimit)
            {
                pricewithpips = -pricewithpips;
                minPipsSign = -1;
            }

            // Example: a buy with 15 pips and a minimum of 1 passes an offset of -16, and a sell
            // passes +16.
            if ((numeric_orders_SLPrice.Value == 0M || checkbox_orders_SLPricePips.Checked) || force)
            {
                // The offset and the minimum stop-loss pips are applied against the order's
                // direction, so a buy stop sits below the base price and a sell stop above it.
                decimal sl_price = Math.Min(Math.Max(CalculationHelper.AdjustPrice(basePrice, (-pricewithpips - minPipsSign * (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumStopLossPips ?? 1))), numeric_orders_SLPrice.Minimum), numeric_orders_SLPrice.Maximum);
                numeric_orders_SLPrice.Value = sl_price;
            }

            if (tbSL != null)
            {
                tbSL.Text = numeric_orders_SLPrice.Value.ToString(string.Format("F{0}", numeric_orders_SLPrice.DecimalPlaces));
                tbSL.SelectionStart = Math.Min(slcursor, tbSL.Text.Length);
            }
        }

        /// <summary>
        /// Returns the first checked box in the order buy market, buy limit, buy stop, sell market,
        /// sell limit, sell stop, and falls back to Buy when none is checked.
        /// </summary>
        public static OrderEnums.OrderType GetCheckedOrderType(CheckBox buyMarket, CheckBox buyLimit, CheckBox buyStop, CheckBox sellMarket, CheckBox sellLimit, CheckBox sellStop)
        {
            if (buyMarket.Checked)
                return OrderEnums.OrderType.Buy;
            if (buyLimit.Checked)
                return OrderEnums.OrderType.BuyLimit;
            if (buyStop.Checked)
                return OrderEnums.OrderType.BuyStop;
            if (sellMarket.Checked)
                return OrderEnums.OrderType.Sell;
            if (sellLimit.Checked)
                return OrderEnums.OrderType.SellLimit;
            if (sellStop.Checked)
                return OrderEnums.OrderType.SellStop;
            return OrderEnums.OrderType.Buy;
        }

        public static void RefreshTerminalPrice(
            CheckBox tpPriceCheckbox,
            CheckBox tpPricePipsCheckbox,
            CheckBox slPriceCheckbox,
            CheckBox slPricePipsCheckbox,
            CheckBox priceCheckbox,
            CheckBox pricePipsCheckbox,
            NumericUpDown tpPriceNumeric,
            NumericUpDown tpPricePipsNumeric,
            NumericUpDown slPriceNumeric,
            NumericUpDown slPricePipsNumeric,
            NumericUpDown priceNumeric,
            NumericUpDown pricePipsNumeric,
            OrderEnums.OrderType orderType,
            CurrencyPairInfo currency,
            OrderDetail order = null
            )
        {
            decimal currentAskPrice, currentBidPrice, orderPrice = 0;

            int pips = 0;

            // An existing order overrides the passed type and currency; its currency is found by
            // display name and broker account id, and if nothing matches, the method returns
            // without changes.
            if (order != null)
            {
                orderType = order.OrderType;
                currency = Oracle.Helpers.MyCurrencies.CurrencyList.Find((x) => x.displayName == order.Instrument.displayName && x.BrokerAccount.id == order.brokerAccountId);
            }

            if (currency == null)
                return;

            // Without bid levels nothing is updated; only the first level of each side is used as
            // the quote.
            if (currency.price.bids != null)
            {

                currentAskPrice = currency.price.bids[0].price;
                currentBidPrice = currency.price.asks[0].price;

                decimal pps = 0, tp_pps, sl_pps, temp = 0;

                // One pip is one unit in the TP control's last decimal place, and the SL control
                // uses the same unit. With DecimalPlaces 5, pps is 0.00001, so a TP minimum of 4
                // (the default here) gives tp_pps 0.00004 and an SL minimum of 1 gives 0.00001.
                pps = (decimal)Math.Pow(10, -tpPriceNumeric.DecimalPlaces);

                tp_pps = (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumTakeProfitPips ?? 4) * pps;
                sl_pps = (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumStopLossPips ?? 1) * pps;

                pips = (int)pricePipsNumeric.Value;

                var tbPrice = priceNumeric.Controls[1] as TextBox;
                int pricecursor = tbPrice?.SelectionStart ?? 0;


                // Market orders set the price and ranges inside the switch. Pending orders only
                // pick a base price, a pip direction and an entry range here, and the blocks after
                // the switch finish them.
                switch (orderType)
                {
                    case OrderEnums.OrderType.Buy:
                        {
                            // The pip offset is applied to the market price only in pips mode;
                            // otherwise AdjustPrice is called with 0.
                            if (pricePipsCheckbox.Checked)
                                orderPrice = (CalculationHelper.AdjustPrice(currentBidPrice, pips));
                            else
                                orderPrice = (CalculationHelper.AdjustPrice(currentBidPrice, 0));

                            // Minimum and Maximum are widened before the value is clamped, so
                            // the assignment cannot throw.
                            priceNumeric.Minimum = 0;
                            priceNumeric.Maximum = decimal.MaxValue;

                            temp = Math.Min(Math.Max(orderPrice, priceNumeric.Minimum), priceNumeric.Maximum);
                            priceNumeric.Value = temp;

                            // With an entry of 1.10000 and the sums above, TP may not go below
                            // 1.10004 and SL may not exceed 1.09999. When a range narrows past the
                            // current Value, NumericUpDown moves Value into it, so these lines can
                            // change the TP and SL shown.
                            tpPriceNumeric.Minimum = temp + tp_pps;
                            tpPriceNumeric.Maximum = decimal.MaxValue;

                            slPriceNumeric.Maximum = temp - sl_pps;
                            slPriceNumeric.Minimum = 0;

                            break;
                        }
                    case OrderEnums.OrderType.BuyStop:
                        {
                            orderPrice = currentBidPrice;

                            // A buy stop's entry price may not go below the current price.
                            priceNumeric.Minimum = orderPrice;
                            priceNumeric.Maximum = decimal.MaxValue;

                            break;
                        }

                    case OrderEnums.OrderType.BuyLimit:
                        {
                            orderPrice = currentBidPrice;

                            // Pips are negated so a buy limit's offset moves the entry below the
                            // current price, which is also the entry's upper bound.
                            pips = -pips;

                            priceNumeric.Minimum = 0;
                            priceNumeric.Maximum = orderPrice;

                            break;
                        }
                    case OrderEnums.OrderType.Sell:
                        {
                            if (pricePipsCheckbox.Checked)
                                orderPrice = (CalculationHelper.AdjustPrice(currentAskPrice, pips));
                            else
                                orderPrice = (CalculationHelper.AdjustPrice(currentAskPrice, 0));

                            priceNumeric.Minimum = 0;
                            priceNumeric.Maximum = decimal.MaxValue;

                            temp = Math.Min(Math.Max(orderPrice, priceNumeric.Minimum), priceNumeric.Maximum);
                            priceNumeric.Value = temp;

                            // This mirrors the buy case: TP must sit at least tp_pps below the
                            // entry, and SL at least sl_pps above it.
                            tpPriceNumeric.Minimum = 0;
                            tpPriceNumeric.Maximum = temp - tp_pps;

                            slPriceNumeric.Maximum = decimal.MaxValue;
                            slPriceNumeric.Minimum = temp + sl_pps;


                            break;
                        }
                    case OrderEnums.OrderType.SellLimit:
                        {
                            orderPrice = currentAskPrice;

                            // A sell limit's entry price may not go below the current price.
                            priceNumeric.Minimum = orderPrice;
                            priceNumeric.Maximum = decimal.MaxValue;

                            break;
                        }
                    case OrderEnums.OrderType.SellStop:
                        {
                            orderPrice = currentAskPrice;
                            // A sell stop's pips are negated to move the entry downward; its entry
                            // range is set only after the switch, and only in pips mode.
                            pips = -pips;
                            break;
                        }
                }

                if (orderType == OrderEnums.OrderType.BuyLimit || orderType == OrderEnums.OrderType.BuyStop)
                {
                    // In pips mode the offset is applied and the clamped price is written to the
                    // control. Otherwise Value is left as it is, and only the clamped current
                    // quote feeds the TP and SL ranges.
                    if (pricePipsCheckbox.Checked)
                    {
                        orderPrice = CalculationHelper.AdjustPrice(orderPrice, pips);
                        temp = Math.Min(Math.Max(orderPrice, priceNumeric.Minimum), priceNumeric.Maximum);
                        priceNumeric.Value = temp;
                    }
                    else
                    {
                        temp = Math.Min(Math.Max(orderPrice, priceNumeric.Minimum), priceNumeric.Maximum);
                    }

                    tpPriceNumeric.Minimum = temp + tp_pps;
                    tpPriceNumeric.Maximum = decimal.MaxValue;

                    slPriceNumeric.Maximum = temp - sl_pps;
                    slPriceNumeric.Minimum = 0;
                }
                else if (orderType == OrderEnums.OrderType.SellLimit || orderType == OrderEnums.OrderType.SellStop)
                {
                    if (pricePipsCheckbox.Checked)
                    {
                        orderPrice = CalculationHelper.AdjustPrice(orderPrice, pips);

                        // In pips mode, the entry range for both sell pending types becomes 0 up
                        // to the adjusted price, replacing the lower bound that a sell limit got
                        // in the switch.
                        priceNumeric.Minimum = 0;
                        priceNumeric.Maximum = orderPrice;

                        temp = Math.Min(Math.Max(orderPrice, priceNumeric.Minimum), priceNumeric.Maximum);
                        priceNumeric.Value = temp;
                    }
                    else
                    {
                        temp = Math.Min(Math.Max(orderPrice, priceNumeric.Minimum), priceNumeric.Maximum);
                    }

                    tpPriceNumeric.Minimum = 0;
                    tpPriceNumeric.Maximum = temp - tp_pps;

                    slPriceNumeric.Maximum = decimal.MaxValue;
                    slPriceNumeric.Minimum = temp + sl_pps;
                }
                // Only the caret is restored here; the text is not reformatted, and a saved
                // position beyond the current text is left unapplied.
                if (tbPrice != null)
                {
                    if (pricecursor <= tbPrice.Text.Length)
                        tbPrice.SelectionStart = pricecursor;
                }
            }
        }
    }

}
