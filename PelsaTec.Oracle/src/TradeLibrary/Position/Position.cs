/*
 * Plain holders for per-instrument profit and loss figures; neither class has any behaviour.
 */
namespace PelsaTec.Oracle.TradeLibrary.Position
{
    public class Position
    {
        public string instrument { get; set; }
        public decimal pl { get; set; }
        public decimal unrealizedPL { get; set; }
    }

    public class CalculatedPositionState
    {
        public string instrument { get; set; }
        public decimal netUnrealizedPL { get; set; }
    }
}
