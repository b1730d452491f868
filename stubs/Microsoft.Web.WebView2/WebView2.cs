// Stand-in for the Microsoft.Web.WebView2 WinForms control (which needs Windows' browser runtime): shows the address or text it was sent.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
        /// <summary>
        /// Both folders are ignored and the task is already complete, while the real CreateAsync
        /// starts a browser environment with them and fails when no WebView2 runtime is installed.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder)
            => Task.FromResult(new CoreWebView2Environment());
    }

    public class CoreWebView2Settings
    {
        public bool IsStatusBarEnabled { get; set; } = true;
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public string Uri { get; internal set; }
        public bool Cancel { get; set; }
    }

    public class CoreWebView2NewWindowRequestedEventArgs : EventArgs
    {
        public string Uri { get; internal set; }
        public bool Handled { get; set; }
    }

    public class CoreWebView2
    {
        private readonly Action<string> show;
        internal CoreWebView2(Action<string> show) { this.show = show; }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        /// <summary>
        /// NewWindowRequested is never raised in this stub, and Settings change nothing, while the
        /// real control raises the event when a page asks for a new window.
        /// </summary>
        public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;

        public void Navigate(string uri)
        {
            if (Starting(uri)) show(uri);
        }

        // Shows the page's text without its styles and tags.
        public void NavigateToString(string htmlContent)
        {
            if (!Starting("about:blank")) return;
            string text = Regex.Replace(htmlContent ?? "", @"<br\s*/?>|</(p|h\d|li|div|tr|pre)>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<style[\s\S]*?</style>|<[^>]+>", "");
            show(System.Net.WebUtility.HtmlDecode(text).Trim().Replace("\n", Environment.NewLine));
        }

        private bool Starting(string uri)
        {
            var args = new CoreWebView2NavigationStartingEventArgs { Uri = uri };
            NavigationStarting?.Invoke(this, args);
            return !args.Cancel;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties { }

    public class WebView2 : Panel, ISupportInitialize
    {
        private readonly TextBox page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };

        public WebView2() { Controls.Add(page); }

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get => page.BackColor; set => page.BackColor = value; }
        public double ZoomFactor { get; set; } = 1.0;
        public CoreWebView2 CoreWebView2 { get; private set; }
        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(text => page.Text = text);
                // The event is raised synchronously, before the task is returned, and always
                // reports success, while the real control raises it later, once the browser has
                // started.
                CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs { IsSuccess = true });
            }
            return Task.CompletedTask;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
