/*
 * Holds one shared Status instance with account totals, figures for a selected instance, and order
 * counts per broker keyed by string.
 */
using System.Collections.Generic;

namespace PelsaTec
{
	public static class MyStatus
	{
		public static Status CurrentStatus { get; set; } = new Status();
	}

	public class Status
	{
		// Totals
		public decimal totalBalance;
		public decimal totalFreeMargin;

		// For selected instance (Mini-Status bar):
		public decimal selectedBalance;
		public decimal selectedFreeMargin;

		public decimal selectedVolume;
		public decimal selectedUnreleasedPL;
		public decimal selectedProfit;
		public decimal selectedLoss;
		public int totalOrderCount;
		public int uniqueBrokerCount;
		/// <summary>
		/// This is created empty with each Status, so it is not null unless something reassigns it.
		/// </summary>
		public Dictionary<string, int> brokerOrderCounts = new Dictionary<string, int>();

		public Status()
		{
		}
	}
}
