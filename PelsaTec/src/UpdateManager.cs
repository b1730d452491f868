using System;
using System.Net.Http;
using System.Threading.Tasks;
using PelsaTec.Updates;
using Newtonsoft.Json;
using System.Linq;

namespace PelsaTec.Updates
{
	public static class UpdateManager
	{
		/// <summary>
		///     Checks if <br/>
		///     <paramref name="newVersion"/> is greater than <paramref name="oldVersion"/> <br/>
		///     Returns true if<br/>
		///     <paramref name="newVersion"/> is greater than <paramref name="oldVersion"/>
		/// </summary>
		/// <param name="oldVersion"></param>
		/// <param name="newVersion"></param>
		/// <returns></returns>
		public static bool IsVersionNewer(string oldVersion, string newVersion)
		{
			// Empty either side means "not newer" rather than an error.
			if (string.IsNullOrWhiteSpace(oldVersion) || string.IsNullOrWhiteSpace(newVersion))
			{
				return false;
			}

			// int.Parse throws on any non-numeric segment such as "1.2-beta", and on "1..2"; this
			// method does not catch it.
			int[] oldParts = oldVersion.Split('.').Select(int.Parse).ToArray();
			int[] newParts = newVersion.Split('.').Select(int.Parse).ToArray();

			// Missing segments count as 0, so "1.2" equals "1.2.0". Example: old "1.2.9", new
			// "1.3" compares 1=1, then 3>2 and returns true.
			for (int i = 0; i < Math.Max(oldParts.Length, newParts.Length); i++)
			{
				int oldPart = i < oldParts.Length ? oldParts[i] : 0;
				int newPart = i < newParts.Length ? newParts[i] : 0;

				if (newPart > oldPart)
				{
					return true; // Strictly newer version
				}
				if (newPart < oldPart)
				{
					return false; // Strictly older version (false positive or downgrade)
				}
			}

			return false; // Versions are equal, not newer
		}

		/// <summary>
		///     Returns version MarkDown
		/// </summary>
		/// <param name="urlPath"></param>
		/// <returns></returns>
		public static async Task<string?> GetNewVersionMarkdownAsync(string urlPath)
		{
			// Failures return an empty string, not null, so callers cannot tell "no notes" from
			// "fetch failed".
			using var httpClient = new HttpClient();
			try
			{
				// Fetch the markdown file from the url supplied by the api response
				return await httpClient.GetStringAsync(urlPath + "/readme.md");
			}
			catch (Exception)
			{
				return string.Empty; // Return empty if fetching markdown fails
			}
		}

		/// <summary>
		///     Gets the api response from the app server
		/// </summary>
		/// <param name="checkUrl"></param>
		/// <returns></returns>
		public static async Task<AppUpdate.VersionResponse?> GetApiResponseAsync(string checkUrl)
		{
			// Any failure, including bad JSON, becomes null; a body of JSON "null" also gives
			// null.
			using var httpClient = new HttpClient();
			try
			{
				// Fetch JSON response
				string? response = await httpClient.GetStringAsync(checkUrl);
				return JsonConvert.DeserializeObject<AppUpdate.VersionResponse>(response);
			}
			catch (Exception)
			{
				return null; // Return null in case of any failure
			}
		}

		/// <summary>
		///     Returns a Hashed version of the version numbers
		/// </summary>
		/// <param name="checkUrl"></param>
		/// <returns></returns>
		public static async Task<AppUpdate.VersionHashResponse?> GetApiVersionHashAsync(string checkUrl)
		{
			using var httpClient = new HttpClient();
			try
			{
				// Fetch JSON response
				string? response = await httpClient.GetStringAsync(checkUrl);
				return JsonConvert.DeserializeObject<AppUpdate.VersionHashResponse>(response);
			}
			catch (Exception)
			{
				return null; // Return null in case of any failure
			}
		}


		/// <summary>
		///     Returns version number response .. string url = version number
		/// </summary>
		/// <param name="url"></param>
		/// <param name="currentVersion"></param>
		/// <returns></returns>
		public static async Task<AppUpdate.VersionResponse?> GetNewVersionAndMarkdown(string url, string currentVersion)
		{
			// Null here covers both a failed request and an unparsable response.
			AppUpdate.VersionResponse? apiResponse = (await GetApiResponseAsync(url));
			if (apiResponse != null)
			{
				// A malformed Latest or currentVersion makes IsVersionNewer throw, and that
				// exception escapes this method.
				if (IsVersionNewer(currentVersion, apiResponse.Latest))
				{
					// Release notes are only fetched when the server version is strictly newer;
					// otherwise AboutMarkdown keeps whatever the JSON held.
					apiResponse.AboutMarkdown = await GetNewVersionMarkdownAsync(apiResponse.Url); // Fetch updated markdown
					apiResponse.Newer = true;
				}
				else
				{
					apiResponse.Newer = false; // No newer version available
				}

				return apiResponse;
			}

			return null; // Return null if API fetching fails
		}
	}
}
