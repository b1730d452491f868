/*
 * Extends the FormSignalMgr partial class with one loading flag shared across all its instances.
 */
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using PelsaTec.Models;
using PelsaTec.Oracle;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Settings;
using go.ui.Forms;
using Newtonsoft.Json.Linq;
using NLog;

namespace PelsaTec
{
    public partial class FormSignalMgr : DarkForm
    {
        /// <summary>
        /// Starts true; being static, a change made through one form is seen by every other.
        /// </summary>
        public static bool isLoading = true;
    }
}
