using System;
using PelsaTec.Oracle.TradeLibrary.Pricing;

namespace PelsaTec.Oracle.Helpers
{
    public class CalculationHelper
    {
        /// <summary>
        /// Any price of 5 or more is treated as a yen-style quote; 150.25 is, 1.0850 is not.
        /// </summary>
        public static bool isPriceYen(decimal price)
        {
            return price >= 5.0m;
        }
        public static decimal CalculateMaxUnits(decimal freeMargin, decimal price, decimal marginRate, QuoteHomeConversionFactors conversionFactors, bool isBuy)
        {
            // safety: avoid division by zero
            if (freeMargin <= 0m || price <= 0m || marginRate <= 0m || conversionFactors == null)
                return 0m;

            // Use positive or negative factor depending on direction
            decimal unitsFactor = isBuy ? conversionFactors.positiveUnits : conversionFactors.negativeUnits;
            // A zero or negative factor would divide by zero or give negative units.
            if (unitsFactor <= 0m)
                return 0m;

            // denominator includes price * marginRate * factor
            decimal denom = price * marginRate;
            // Floor keeps whole affordable units; e.g. 1000 / (1.1 * 0.02 * 1) = 45454.5 gives
            // 45454.
            return Math.Floor(freeMargin / (denom * unitsFactor));

        }



        // Method to adjust a price by a number of pips
        public static decimal AdjustPrice(decimal originalPrice, decimal pips)
        {
            // Yen-style prices move 0.01 per pip and keep 3 places, others 0.0001 per pip and 5
            // places; digits are truncated, not rounded, so 1.234567 becomes 1.23456.
            if (isPriceYen(originalPrice))
            {
                decimal adjustedPrice = originalPrice + (pips * 0.01m);

                decimal roundedPrice = Math.Truncate(adjustedPrice * 1000) / 1000;

                // Ensure the adjusted price does not go below zero
                return Math.Max(0, roundedPrice);

            }
            else
            {
                decimal adjustedPrice = originalPrice + (pips * 0.0001m);

                decimal roundedPrice = Math.Truncate(adjustedPrice * 100000) / 100000;

                // Ensure the adjusted price does not go below zero
                return Math.Max(0, roundedPrice);
            }
        }


        // Method to calculate pip change between two prices
        public static decimal CalculatePipChange(decimal EntryPrice, decimal exitPrice)
        {
            // Check for invalid input (zero prices)
            if (EntryPrice == 0 || exitPrice == 0)
            {
                return 0m;
            }

            // Calculate pip change using CalculatePipSpread directly
            return Math.Abs(CalculatePipSpread(EntryPrice, exitPrice));
        }


        // Calculate pip spread
        public static decimal CalculatePipSpread(decimal bidPrice, decimal askPrice)
        {
            // The sign follows ask minus bid, and only the ask decides the yen-style check.
            if (bidPrice == 0 || askPrice == 0)
            {
                return 0;
            }
            int decimalPlaces;
            decimal pipValue;
            if (isPriceYen(askPrice))
            {
                decimalPlaces = 2;
                pipValue = 0.001m;
                // Dividing by 0.001 then by 10 equals dividing by 0.01; e.g. 150.30 - 150.25 gives
                // 5 pips.
                return Math.Round((askPrice - bidPrice) / pipValue / 10, decimalPlaces);
            }
            else
            {
                decimalPlaces = 5;
                pipValue = 0.00001m;
                return Math.Round((askPrice - bidPrice) / pipValue / 10, decimalPlaces);
            }

        }

        public static long GetOrderUnitsFromLots(decimal lots)
        {
            // The cast truncates toward zero; e.g. 0.123456 lots becomes 12345 units.
            return (long)(lots * 100000m);
        }

        public static decimal GetOrderLotsFromUnits(decimal units, int decimalPlaces)
        {
            if (decimalPlaces < 0) decimalPlaces = 0;
            decimal lots = units / 100000m;
            decimal factor = (decimal)Math.Pow(10, decimalPlaces);
            return Math.Floor(lots * factor) / factor;
        }

        // Calculate percentage decrease
        public static decimal CalculatePercentageDecrease(decimal initialVolume, decimal currentVolume)
        {

            if (initialVolume != 0)
            {
                return (initialVolume - currentVolume) / initialVolume;
            }

            return 0;
        }

        public static decimal UnitsToMT4Volume(decimal value)
        {
            return value / 100000;
        }

    }
}
