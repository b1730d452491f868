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
            Modify,
            Create
        }

        public enum TargetGroup
        {
            InProfit,
            Active,
            Selected,
            Specified,
            All
        }

        public enum Gatekeep
        {
            Execute,
            Confirm
        }
    }
}
