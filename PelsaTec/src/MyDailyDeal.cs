/*
 * Fetches a deal as JSON from a given URL and caches it in static fields, with reads and writes of
 * the deal guarded by one lock. RefreshAsync swallows every error and returns early on an empty
 * body; both cases keep the previous deal and timestamp.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace PelsaTec
{
	public static class MyDailyDeal
	{
		private static DailyDeal? CurrentDeal;
		private static DateTime LastFetched = DateTime.MinValue;
		private static readonly object _lock = new object();

		public static DailyDeal? Today
		{
			get
			{
				lock (_lock)
				{
					return CurrentDeal;
				}
			}
		}

		public static DateTime LastFetchedUtc => LastFetched;

		public static async Task RefreshAsync(string url)
		{
			try
			{
				using var client = new HttpClient();
				string? body = await client.GetStringAsync(url).ConfigureAwait(false);
				if (string.IsNullOrWhiteSpace(body))
				{
					return;
				}

				DailyDeal? deal = JsonConvert.DeserializeObject<DailyDeal>(body);
				lock (_lock)
				{
					CurrentDeal = deal;
					// This stays DateTime.MinValue until the first fetch that reaches this point.
					LastFetched = DateTime.UtcNow;
				}
			}
			catch
			{
				// intentionally left blank
			}
		}
	}
}
