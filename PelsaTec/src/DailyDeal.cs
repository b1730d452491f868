/*
 * Plain data holder for one deal, filled from JSON by MyDailyDeal.
 */
using System;

namespace PelsaTec
{
	public class DailyDeal
	{
		public string? Code { get; set; }
		public decimal DiscountPercent { get; set; }
		public DateTime? ExpiresUtc { get; set; }
		public string? ShortDescription { get; set; }
		public string? Description { get; set; }
		public bool Active { get; set; }
	}
}
