/*
 * Builds an empty dark-styled form: the constructor lays out the designer controls, then colours
 * the form for the process's current light or dark theme. The Load handler is empty.
 */
using Dark.Net;
using BriveBex.Forms.Main;
using BriveBex.Properties;
using PelsaTec;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Forms;
using PelsaTec.Languages;
using PelsaTec.Settings;
using go.ui.Forms;
using PelsaTec.Themes;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using static PelsaTec.Interop.Helpers.CryptographyHelpers;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static go.Helpers;

namespace BriveBex.Forms.Main
{
    public partial class FormTest : DarkForm
    {
        public FormTest()
        {
            InitializeComponent();
            // This call must come after InitializeComponent. The two colours swap roles, so dark
            // mode gives light text on the theme background and light mode gives the reverse.
            RenderTheme(DarkNet.Instance.EffectiveCurrentProcessThemeIsDark);
        }
        private void RenderTheme(bool isDarkTheme)
        {
            BackColor = isDarkTheme ? MyAppTheme.UI.BackgroundDark : Color.WhiteSmoke;
            ForeColor = isDarkTheme ? Color.WhiteSmoke : MyAppTheme.UI.BackgroundDark;
        }

        private void FormTest_Load(object sender, EventArgs e)
        {

        }
    }
}
