/*
 * Holds the instrument and the property-name lists that PriceObjectConverter uses to format values
 * as fixed-precision strings.
 */
using System.Collections.Generic;
using PelsaTec.Oracle.TradeLibrary.Instrument;

namespace PelsaTec.Oracle.Framework
{
    public class PriceInformation
    {
        public Instrument instrument { get; set; }

        public List<string> priceProperties { get; set; }
        
        public List<string> unitsProperties { get; set; } = new List<string>();
    }
}
