using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using PelsaTec.Interop.Strings;

namespace PelsaTec
{
	public static class WebView2Helpers
	{
		public static CoreWebView2Environment? SharedEnvironment { get; private set; }

		public static async Task InitializeEnvironmentAsync()
		{
			// Use AppStrings to dynamically point to the AppData folder
			SharedEnvironment = await CoreWebView2Environment.CreateAsync(null, AppStrings.roamingPathWebData);
		}
	}
}
