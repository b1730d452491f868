using System;
using System.IO;
using System.Windows.Forms;
using PelsaTec.Interop.Helpers;

namespace PelsaTec
{
    static class Program
    {
        /// <summary>
        /// The start: env.inf, the shared WebView2 environment, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyEnvConfig.Load(Path.Combine(MyCommonPaths.CurrentAppPath(), "env.inf"));
            WebView2Helpers.InitializeEnvironmentAsync().Wait();
            Application.Run(new FormMain());
        }
    }
}
