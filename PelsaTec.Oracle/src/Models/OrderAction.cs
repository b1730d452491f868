using PelsaTec.Oracle.Enum;

namespace PelsaTec.Oracle.Models
{
    /// <summary>
    /// What to do with an order: the activity, which group and targets it applies to, whether a
    /// prompt comes first, and how much to reduce (units, or percent when VolumeReduction is 0).
    /// </summary>
    public class OrderAction
    {
        public OrderActionEnums.Activity Activity { get; set; }
        public OrderEnums.OrderTypeGroup? OrderTypeGroup { get; set; }
        public OrderActionEnums.TargetGroup? TargetGroup { get; set; }
        public OrderActionEnums.Gatekeep Gatekeep { get; set; }
        public OrderSpecifiedAction SpecifiedAction { get; set; }
        public decimal VolumeReduction { get; set; }
        public decimal PercentReduction { get; set; }
    }

    public class OrderSpecifiedAction
    {
        public string SpecifiedPair { get; set; }
        public string SpecifiedPosition { get; set; }
        public string SpecifiedAccount { get; set; }
    }
}
