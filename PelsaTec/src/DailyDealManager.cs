/*
 * Fetches a daily deal over HTTP and deserializes the JSON body, returning null when the body is
 * blank or when any exception occurs.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace PelsaTec
{
    public static class DailyDealManager
    {
        public static async Task<DailyDeal> GetDailyDealAsync(string url)
        {
            // Network, HTTP and parse failures are all swallowed, so the caller only ever sees
            // null.
            try
            {
                using (var client = new HttpClient())
                {
                    var response = await client.GetStringAsync(url);
                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        return JsonConvert.DeserializeObject<DailyDeal>(response);
                    }
                }
            }
            catch (Exception)
            {

            }
            return null;
        }
    }
}
