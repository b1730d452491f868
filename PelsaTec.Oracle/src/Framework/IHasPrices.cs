namespace PelsaTec.Oracle.Framework
{
    /// <summary>
    /// An object whose listed price/units properties PriceObjectConverter writes as fixed-precision
    /// strings.
    /// </summary>
    public interface IHasPrices
    {
        PriceInformation priceInformation { get; set; }
    }
}
