/*
 * Edits take-profit, stop-loss and trailing-stop levels on the caller's selected orders and sends
 * them through Operations.ExecuteOmniActionsAsync. Load fills the borderless window in a fixed
 * order, and a 250 ms timer then keeps the bid and ask links, the trailing display and the toolbar
 * enable states in step with live prices from MyCurrencies. Each apply or clear path asks
 * OrderWarnings for confirmation, or skips that when told to, and then writes new detail objects
 * and a fresh OrderAction onto each selected order. OmniExecute then locks the UI, awaits the send
 * and shows a status that resets after a delay. Window position, show-more state, hide-after and
 * stop-loss pips are kept in MySettings, and the modifier-key flags are static state on
 * OrderWarnings that the key handlers and activation update.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BriveBex.OrderWarnings;

using PelsaTec.Helpers;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Helpers.Forms;

using PelsaTec.Languages;

using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Transaction;

using PelsaTec.Themes;

using go.ui.Controls;
using go.ui.Forms;

using Dark.Net;

using Color = System.Drawing.Color;
using System.Linq;
using PelsaTec.Interop.Logging;

using PelsaTec.Oracle.Interop;

namespace PelsaTec
{
    /// <summary>
    /// Dialog for editing take-profit, stop-loss and trailing-stop levels on the orders it is
    /// given. It swaps new detail objects into the passed OrderDetail objects before sending them,
    /// so the caller sees those objects whatever the execution result.
    /// </summary>
    public class dialog_TPS : DarkForm
    {

        /// <summary>
        /// Stays null until the first result is shown. ExecuteTradeAsyncResponseTimer then creates
        /// it once and reuses it for every later status reset.
        /// </summary>
        private System.Windows.Forms.Timer? statusResetTimer;
        /// <summary>
        /// The Done and exit buttons set this to Cancel, and the header title button sets it to
        /// SwitchToReduce, just before the form closes.
        /// </summary>
        public PelsaTec.Helpers.Forms.DialogResultIntent Intent { get; set; }
        /// <summary>
        /// Focus flags read once by SetupFinally. They are checked in the order take profit, stop
        /// loss, trailing stop, so when several are true the first one wins. They must be set
        /// before the form loads.
        /// </summary>
        public bool takeProfit = false;
        public bool stopLoss = false;
        public bool trailingStop = false;
        /// <summary>
        /// Set only for the span of FormLoad, so the trailing-stop handlers skip
        /// TrailingStopComparer while the controls are being filled.
        /// </summary>
        public bool isLoading = false;
        

        /// <summary>
        /// Tick count of the previous mouse-down on the header title button, used by the hand-timed
        /// double-click test.
        /// </summary>
        private int lastClickTime = 0;
        /// <summary>
        /// Sending a non-client left-button-down on the caption makes Windows start its own window
        /// drag. The form has no border or title bar, so this is how it is moved.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test code sent as wParam with WM_NCLBUTTONDOWN, so Windows treats the press as one
        /// on the caption.
        /// </summary>
        private const int HT_CAPTION = 0x2;
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int LPAR);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Function to check if All orders matches Instrument and Direction (buy or sell)
        /// </summary>
        private bool AllOrdersMatchInstrumentAndDirection(List<OrderDetail> orders)
        {
            // Null or empty gives false, so callers treat an empty selection like a mixed one.
            if (orders == null || orders.Count == 0)
                return false;

            // The first order is the reference. Instruments are compared by display name only, not
            // by broker account.
            string referenceInstrument = orders[0].Instrument.displayName;
            // Direction is reduced to a single sell or not-sell flag, so every non-sell order type
            // counts as the same direction as a buy.
            bool referenceIsSell = OperationHelpers.IsSellOrder(orders[0].OrderType);

            // The first order is compared with itself too. A list of one therefore returns true.
            foreach (var order in orders)
            {
                // Display names are compared as exact strings with the ordinal rules of the !=
                // operator. Case or spacing differences count as a different instrument.
                if (order.Instrument.displayName != referenceInstrument)
                    return false;

                if (OperationHelpers.IsSellOrder(order.OrderType) != referenceIsSell)
                    return false;
            }

            // Reached only when every order matched on both name and direction. Example: two buys
            // and one sell on the same pair stop at the sell and return false.
            return true;
        }

        /// <summary>
        /// Function to check if all orders match Instrument
        /// </summary>
        private bool AllOrdersMatchInstrument(List<OrderDetail> orders)
        {
            // Same empty rule as above. Only the display name is compared.
            if (orders == null || orders.Count == 0)
                return false;

            // Example: orders on two different pairs return false at the first order whose name
            // differs from order 0, whatever their directions.
            string referenceInstrument = orders[0].Instrument.displayName;
            OperationHelpers.IsSellOrder(orders[0].OrderType);

            foreach (var order in orders)
            {
                if (order.Instrument.displayName != referenceInstrument)
                    return false;
            }

            // True here means one instrument. Directions may still differ, and SetupFinally uses
            // that to pick the mixed-positioning header.
            return true;
        }

        /// <summary>
        /// Function to lookup all orders by direction (buy or sell)
        /// </summary>
        private bool AllOrdersMatchDirection(List<OrderDetail> orders)
        {
            // Direction only. The instrument is not compared here.
            if (orders == null || orders.Count == 0)
                return false;

            string reference = orders[0].Instrument.displayName;
            // Direction only. Example: a buy on one pair and a buy on another pair still return
            // true here.
            bool referenceIsSell = OperationHelpers.IsSellOrder(orders[0].OrderType);

            foreach (var order in orders)
            {
                if (OperationHelpers.IsSellOrder(order.OrderType) != referenceIsSell)
                    return false;
            }

            // With one instrument and true from this method as well,
            // AllOrdersMatchInstrumentAndDirection gives the same true answer, since the three
            // methods use the same name and sell tests.
            return true;
        }

        /// <summary>
        /// Keeps the caller's collection, not a copy. The refresh timer closes the dialog once the
        /// caller empties it.
        /// </summary>
        public dialog_TPS(ObservableCollection<OrderDetail> orders, OrderAction orderAction)
        {
            // The constructor arguments are stored before InitializeComponent builds the controls
            // and wires the handlers.
            SelectedTradeListItems = orders;
            UpdateAction = orderAction;

            // Builds every control, including timer_refreshUI, which the designer enables with a
            // 250 ms interval.
            InitializeComponent();
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so these defaults are always
        /// replaced by the constructor arguments.
        /// </summary>
        public ObservableCollection<OrderDetail> SelectedTradeListItems = new ObservableCollection<OrderDetail>();
        public OrderAction UpdateAction = new OrderAction();

        /// <summary>
        /// Order matters. SetupForm places and sizes the window and hooks the keys. SetupFinally
        /// runs last because it reads the focus flags and live prices after the labels and
        /// preferences are in place.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)
        {
            // The flag stays set across all five steps below, so any trailing-stop event raised
            // while they run sees it.
            isLoading = true;
            SetupForm();
            SetupImages();
            SetupLanguage();
            SetupPreferences();

            // Runs last. It reads the focus flags and the live currency list, and in the
            // single-order case it writes stored levels into the fields.
            SetupFinally();
            // Cleared only after SetupFinally. Its assignment to numeric_trailingStop therefore
            // raises ValueChanged with the flag still set and skips the comparer there.
            // SetupFinally then calls the three comparers itself.
            isLoading = false;
        }

        /// <summary>
        /// The location is saved on every close and clamped back onto a screen on the next open.
        /// Save errors are swallowed so a failing write never blocks closing.
        /// </summary>
        private void FormOnClosing(object sender, FormClosingEventArgs e)
        {
            // The current top-left corner is stored every time the form closes, even when the
            // close comes from a double-click Abort or from the timer. SetStartupFormXYandSize
            // treats (0,0) as "not saved", so a window closed exactly at the origin is centred on
            // the next open.
            MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY = this.Location;
            try { MySettingsHelpers.Save(); } catch { }
        }
        /// <summary>
        /// Modifier flags can be stale if a key was released while another window had focus, so
        /// they are re-read from the live key state.
        /// </summary>
        private void FormActivated(object? sender, EventArgs e)
        {
            // Re-reading on activation covers keys pressed or released while another window had
            // focus, which KeyDown and KeyUp on this form never saw.
            RefreshModifierState();
        }
        /// <summary>
        /// Wires window dragging, moves focus to the requested field and fills the pair header. One
        /// order gets its current levels and prices. Several orders get either a shared header or a
        /// caution header.
        /// </summary>
        private void SetupFinally()
        {
            // The header strip, the form surface, the pair label and the flag image all start a
            // window drag on left mouse-down. Together they act as the missing title bar.
            this.header_toolstrip.MouseDown += move_window;
            this.MouseDown += move_window;
            this.darkLabel1.MouseDown += move_window;
            this.picturebox__ordersFirstFlag48.MouseDown += move_window;
            // Only one BeginInvoke is queued, for the first true flag. With no flag set, focus
            // stays wherever WinForms puts it by default.
            if (takeProfit)
            {
                // Focus is posted with BeginInvoke because during Load the controls are not yet
                // shown, and a direct Focus call would not stick.
                this.BeginInvoke(new Action(() => this.numeric_orders_TPPrice.Focus()));
            }
            else if (stopLoss)
            {
                this.BeginInvoke(new Action(() => this.numeric_orders_SLPrice.Focus()));
            }
            else if (trailingStop)
            {
                this.BeginInvoke(new Action(() => this.numeric_trailingStop.Focus()));
            }
       

            #region First Flag Pair Image Selection - [Single Trades]

            // Exactly one order gets the full single-order setup. Zero orders fall to the else
            // branch, where all three match helpers return false, so an empty selection shows the
            // mixed-instruments caution until the first timer tick closes the dialog.
            if (SelectedTradeListItems.Count == 1)
            {


                #region Single Trade - Set Defaults
                // The pair is matched on both display name and broker account. The lines below
                // assume a match exists, since FirstOrDefault returns null otherwise.
                var selectedCurrency = MyCurrencies.CurrencyList
                .FirstOrDefault(x => x.displayName == SelectedTradeListItems[0].Instrument.displayName && x.BrokerAccount.Id == SelectedTradeListItems[0].BrokerAccountId);

                #region Select Terminals and Action Button Color
                // Sets the flag image and the decimal places and spin step of the pair, TP and SL
                // fields from the pair's precision, clamped to 0..28.
                SetTerminalMarketCurrency(SelectedTradeListItems[0]);
                #endregion

                // DecimalPlaces is set again here from the unclamped precision, after
                // SetTerminalMarketCurrency has already set it from the clamped value.
                numeric_orders_TPPrice.DecimalPlaces = selectedCurrency.precision;
                numeric_orders_SLPrice.DecimalPlaces = selectedCurrency.precision;

                // The header shows the pair's display name. The bid link gets a first value here,
                // and the first timer tick replaces its text with the live bid.
                this.darkLabel1.Text = selectedCurrency.displayName;
                this.link_currentBid.Text = selectedCurrency.price.asks[0].price.ToString();

                // Only a positive stored price counts as an existing take profit. Zero leaves the
                // box unchecked and the field at its default.
                if (SelectedTradeListItems[0].TakeProfitDetails.price > 0)
                {
                    // The value is set before the box is checked. Checking the box runs its
                    // CheckedChanged, which unchecks pips mode and recolours the mode boxes.
                    numeric_orders_TPPrice.Value = SelectedTradeListItems[0].TakeProfitDetails.price;
                    checkbox_orders_TPPrice.Checked = true;
                }

                // A null stop-loss object is treated the same as a zero price, and the SL field
                // keeps its designer default.
                if (SelectedTradeListItems[0].StopLossDetails != null && SelectedTradeListItems[0].StopLossDetails.price > 0)
                {
                    numeric_orders_SLPrice.Value = SelectedTradeListItems[0].StopLossDetails.price;
                    checkbox_orders_SLPrice.Checked = true;
                }
                // An existing trailing stop is shown in pips too (its ValueChanged checks the box), so Apply all keeps it.
                if (SelectedTradeListItems[0].TrailingStopLossDetails?.distance > 0)
                    numeric_trailingStop.Value = SelectedTradeListItems[0].TrailingStopLossDetails.distance / (decimal)Math.Pow(10, -selectedCurrency.instrument.displayPrecision + 1);
                #endregion

                #region Toolstrip Reaction Buttons
                // Sets the clear and apply button states from the stored levels and the fields
                // just filled. The timer repeats these calls every tick, so this only sets the
                // state before the first tick.
                TakeProfitComparer();
                StopLossComparer();
                TrailingStopComparer();
                #endregion
            }
            else
            {

                // Orders that differ in instrument or direction cannot share one absolute price.
                // The price fields and bid/ask links are turned off, and only the pips fields stay
                // enabled.
                if (!AllOrdersMatchInstrumentAndDirection(SelectedTradeListItems.ToList()))
                {
                    // Both links are hidden because each one writes a single absolute price into a
                    // field that would apply to orders on different pairs or sides.
                    link_currentBid.Visible = false;
                    link_currentAsk.Visible = false;
                    numeric_orders_TPPrice.Enabled = false;
                    // Disabling the mode boxes keeps them unchecked, so UpdateTPs and UpdateSLs
                    // fall back to pips mode or to cancelling, and never use one shared price.
                    checkbox_orders_TPPrice.Enabled = false;

                    numeric_orders_SLPrice.Enabled = false;
                    // The pips fields and mode boxes stay enabled. A pips value is turned into a
                    // price per order inside UpdateTPs and UpdateSLs.
                    checkbox_orders_SLPrice.Enabled = false;

                    if (!AllOrdersMatchInstrument(SelectedTradeListItems.ToList()))
                    {
                        // Different instruments get the hot text colour and a merged caution icon.
                        // No pair is set, so the precision of the TP and SL fields stays at the
                        // designer's five places.
                        this.darkLabel1.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.CautionMixedInstruments;
                        this.darkLabel1.ForeColor = MyAppTheme.Text.Hot;

                        var cautionIcon = renlavik.Icons.Prompts.Prompts48.fxgp_res_caution_48;
                        var checkIcon1 = renlavik.Icons.Prompts.Prompts48.fxgp_res_info_48;

                        // The caution icon is drawn over the info icon and the result replaces the
                        // flag image.
                        picturebox__ordersFirstFlag48.Image = PelsaTec.Helpers.ImageHelper.MergeImagesWithFullUnderlay(cautionIcon, checkIcon1, 53, 48, 48);
                    }
                    else if (!AllOrdersMatchDirection(SelectedTradeListItems.ToList()))
                    {
                        // One instrument with mixed buy and sell. The normal colour is used, and
                        // the flags and precision still come from the shared pair.
                        this.darkLabel1.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.CautionMixedPositioning;
                        this.darkLabel1.ForeColor = MyAppTheme.Text.Normal;

                        // Precision and flags come from the first order. In this branch every
                        // order has the same display name.
                        SetTerminalMarketCurrency(SelectedTradeListItems[0]);
                    }
                    else
                    {
                        
                        SetTerminalMarketCurrency(SelectedTradeListItems[0]);
                    }

                }
                else
                {
                    var c = PelsaTec.Helpers.Brokers.MyBrokerHelper.FindBrokerAccounts(SelectedTradeListItems[0].BrokerAccountId);

                    // Every order shares the first order's instrument and direction here, so the
                    // first order's pair stands for all of them. The price fields stay enabled and
                    // one absolute price goes to all orders.
                    var selectedCurrency = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == SelectedTradeListItems[0].Instrument.displayName && x.BrokerAccount.Id == SelectedTradeListItems[0].BrokerAccountId);

                    // The pair name replaces the designer text "Pair" in the header.
                    this.darkLabel1.Text = selectedCurrency.displayName;

                    SetTerminalMarketCurrency(SelectedTradeListItems[0]);
                }
            }

            #endregion
        }

        /// <summary>
        /// Replaces the designer's resource images with the application's icon set. It runs on each
        /// load, before the language texts are applied.
        /// </summary>
        private void SetupImages()
        {
            this.header_button_manageTP.Image = renlavik.Icons.App.App16.fxgp_res_tp_16;
            this.header_button_exit.Image = renlavik.Icons.Action.Action16.fxgp_res_titlebarExit;
            this.header_label_title.Image = renlavik.Icons.Action.Action16.fxgp_reduce_16;
            // The help button shows only its image. Its text from SetupLanguage serves as the
            // tooltip-style label of the ToolStripButton.
            this.headerNav_toolstripButton_help.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_help_16;


            this.tp_toolstripButton_clearTP.Image = renlavik.Icons.Action.Action16.fxgp_res_remove_16;
            this.tp_toolstripButton_clearTrailing.Image = renlavik.Icons.Action.Action16.fxgp_res_remove_16;
            this.tp_toolstripButton_clearSL.Image = renlavik.Icons.Action.Action16.fxgp_res_remove_16;

            this.tp_toolstripButton_applyTP.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;
            this.tp_toolstripButton_applySL.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;
            this.tp_toolstripButton_applyTrailing.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;

            this.statusstrip_showMore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_expand_16;
            this.statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.fxgp_warning_16;

        }

        /// <summary>
        /// The texts come from the language loaded at open. A language change while the dialog is
        /// open is not picked up, because this runs only from FormLoad.
        /// </summary>
        private void SetupLanguage()
        {
            this.header_button_manageTP.Text = MyLanguage.CurrentLanguage.WindowManageTPSL.ManageTPSLHeader;
            this.header_label_title.Text = MyLanguage.CurrentLanguage.WindowHome.CloseOrReduce;
            this.header_button_exit.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Done;
            this.headerNav_toolstripButton_help.Text = MyLanguage.CurrentLanguage.WindowHome.HelpDocuments;

            this.tp_toolstripButton_applyTP.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Apply;
            // The mode boxes read TP, SL and Pips in the current language. Their state, not their
            // text, drives UpdateTPs and UpdateSLs.
            this.checkbox_orders_TPPrice.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.TP;
            this.checkbox_orders_TPPricePips.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips;
            this.tp_toolstripButton_clearTP.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ClearExisting;

            this.tp_toolstripButton_applySL.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Apply;
            this.checkbox_orders_SLPrice.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.SL;
            this.checkbox_orders_SLPricePips.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips;
            this.tp_toolstripButton_clearSL.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ClearExisting;
            this.link_slBreakeven.Text = MyLanguage.CurrentLanguage.WindowManageTPSL.SetBreakeven;

            this.tp_toolstripButton_clearTrailing.Text = MyLanguage.CurrentLanguage.WindowManageTPSL.ClearTrailingStop;
            this.tp_toolstripButton_applyTrailing.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Apply;
            this.check_trailingStop.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Trailing;
            this.label_trailingStopPips.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips;

            // The count is filled in once at load. Later changes to the selection do not update
            // this label.
            this.label_statsRealized.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.AffectingNumberofTrades.Replace("{count}", SelectedTradeListItems.Count.ToString());
            
            this.button_Apply.Text = "  " + MyLanguage.CurrentLanguage.GeneralAppLabels.ApplyAll;
            this.button_closeWindow.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Done;

            // Sets the label of the box that OmniExecute reads after a send to decide whether the
            // dialog closes.
            this.checkbox_closeAfterReduce.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.HideWindowAfter;
        }
        private void SetupPreferences()
        {
            // Defaults to hiding after a change when the setting was never stored. If the stored
            // value differs from the designer's checked state, the CheckedChanged handler fires
            // and saves it again.
            this.checkbox_closeAfterReduce.Checked = MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.HideAfterModify.GetValueOrDefault(true);
        }

        /// <summary>
        /// Places the window at the saved point, or centres it on the primary screen when none is
        /// saved. Then applies the saved show-more size.
        /// </summary>
        private void SetStartupFormXYandSize()
        {

            // Point.Empty (0,0) is taken to mean that no location has been saved yet.
            if (MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY == Point.Empty)
            {
                // Center on primary screen

                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                // Example: a working area with left 0 and width 1920 and a form width of 525 give
                // x = 0 + (1920 - 525) / 2 = 697, using integer division.
                int centerX = workingArea.Left + (workingArea.Width - this.Width) / 2;
                // Example: a working area with top 0 and height 1040 and a form height of 429 give
                // y = 0 + (1040 - 429) / 2 = 305, using integer division.
                int centerY = workingArea.Top + (workingArea.Height - this.Height) / 2;
                this.Location = new Point(centerX, centerY);
                // Returning here leaves the size and the show-more button as the designer set
                // them. The show-more block below runs only when a location was saved.
                return;
            }
            else
            {

                // Only the top-left corner is clamped: x stays within [Left + 50, Right - 50] and
                // y within [Top + 50, Bottom - 50]. Screen.FromPoint picks the nearest screen when
                // the point lies on none. Example: a saved x of 3000, with a nearest screen
                // spanning 0..1920, becomes 1870.
                int margin = 50;

                // Determine which screen the preferred point belongs to
                Screen targetScreen = Screen.FromPoint(MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY);
                // The working area excludes the taskbar, so the clamp keeps the corner off it.
                Rectangle workingArea = targetScreen.WorkingArea;

                // Clamp the preferred location within the screen bounds (with margin)
                int clampedX = MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY.X;
                int clampedY = MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY.Y;

                // Clamp horizontally and vertically
                clampedX = PelsaTec.Helpers.MyMethods.Clamp(clampedX, workingArea.Left + margin, workingArea.Right - margin);
                // Example: a saved y of -200 on a screen whose working area starts at top 0
                // becomes 50.
                clampedY = PelsaTec.Helpers.MyMethods.Clamp(clampedY, workingArea.Top + margin, workingArea.Bottom - margin);

                // The clamped point is written back, so the saved setting itself stays on a
                // screen.
                MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY = new Point(clampedX, clampedY);

                // The location is read back from the setting that was just written, so the form
                // and the stored value agree.
                this.Location = MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY;
            }



            // A missing setting reads as false and gives the collapsed size.
            if (MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.ShowMore.GetValueOrDefault())
            {
                // 502 is the expanded height. 429 matches the designer ClientSize height for the
                // collapsed view. tp_toolstripButton_showMore_Click uses the same pair.
                this.Size = new Size(525, 502);
                // The button text must be ShowLess when expanded, because
                // tp_toolstripButton_showMore_Click compares this text to decide which way to
                // toggle.
                this.statusstrip_showMore.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ShowLess;
                this.statusstrip_showMore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_expand_up_16;
            }
            else
            {
                // Collapsed height 429 equals the designer ClientSize height. The width is fixed
                // at 525 in both states.
                this.Size = new Size(525, 429);
                this.statusstrip_showMore.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ShowMore;
                this.statusstrip_showMore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_expand_16;
            }

        }

        /// <summary>
        /// Sets the paint styles, hooks the key handlers and places the window. It must run before
        /// the window is shown, so the placement is in effect for the first paint.
        /// </summary>
        private void SetupForm()
        {
            // Double buffering, with all painting done in WM_PAINT, keeps the borderless form from
            // flickering while it resizes.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Added here rather than in the designer. KeyPreview is on, so the form sees keys
            // before the focused control does.
            this.KeyDown += Form_KeyDown;
            this.KeyUp += Form_KeyUp;
            // Runs after the handlers are hooked. Centring reads this.Width and this.Height, which
            // at this point are the designer size.
            SetStartupFormXYandSize();
        }

        /// <summary>
        /// WinForms reads this when it creates the window handle, so the extra style applies from
        /// the first handle onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // One extra window style bit is ORed onto the base style. The base style bits are
                // kept.
                cp.Style |= 0x00020000;
                return cp;
            }
        }

        /// <summary>
        /// Only the left button starts a drag. ReleaseCapture comes first so that the control that
        /// took the mouse-down gives up capture and the caption message can take over.
        /// </summary>
        private void move_window(object? sender, MouseEventArgs e)
        {
            // Right and middle presses and non-NT platforms are ignored, so the user32 calls run
            // only where the platform is Win32NT.
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ReleaseCapture();
                // Windows runs its own move loop from here until the button is released. The form
                // receives no further mouse-move events for the drag.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Closes with SwitchToReduce so the caller can open the reduce dialog instead. No order is
        /// changed on this path.
        /// </summary>
        private void header_label_title_Click(object sender, EventArgs e)
        {
            this.Intent = DialogResultIntent.SwitchToReduce;
            this.Close();
        }

        #region Standard buttons

        /// <summary>
        /// Also reached by the Escape key, because the designer makes this button the form's
        /// CancelButton.
        /// </summary>
        private void button_closeWindow_Click(object sender, EventArgs e)
        {
            this.Intent = DialogResultIntent.Cancel;
            Close();
        }

        private void header_button_manageTP_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the documentation helper with this form as owner, at a path relative to the
        /// documentation root.
        /// </summary>
        private void headerNav_toolstripButton_help_Click_1(object sender, EventArgs e)
        {
            PelsaTec.Helpers.MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Main\TradeList\Modify.html");
        }

        /// <summary>
        /// Same close as the Done button, from the header strip.
        /// </summary>
        private void header_button_exit_Click_1(object sender, EventArgs e)
        {
            this.Intent = DialogResultIntent.Cancel;
            Close();
        }

        /// <summary>
        /// Only UpdateTPs asks for confirmation. The SL and trailing steps pass true, so the user
        /// is asked once for all three. Each step overwrites the details on every selected order
        /// before OmniExecute sends them.
        /// </summary>
        private void button_saveWindow_Click(object? sender, EventArgs e)
        {
            // The confirmation is asked only once, inside UpdateTPs. Declining there returns
            // before anything is locked or changed.
            if (!UpdateTPs()) return;
            // Locks the panels before the stop-loss and trailing rebuilds. OmniExecute locks again
            // and unlocks when the send finishes.
            UiLockedDown(true);
            // For pending orders, UpdateSLs then rebuilds the take profit from the price UpdateTPs
            // just wrote. It becomes ADD when that price is positive and UNKNOWN otherwise.
            UpdateSLs(true);
            // Runs last, so the OrderAction sent is the one UpdateTSs builds. All three steps
            // build the same action fields for the same order type.
            UpdateTSs(true);

            OmniExecute();
        }
        /// <summary>
        /// The UI stays locked for the whole await, so no second change can be started while one is
        /// in flight. When hide-after is checked, the window closes whether or not any order
        /// succeeded.
        /// </summary>
        private async void OmniExecute()
        {
            // Also reached straight from the toolbar apply and clear buttons, which do not lock
            // first.
            UiLockedDown(true);
            // Sends the selected orders with the detail objects and OrderAction that the preceding
            // Update or Clear step just attached. Those must be set before this call.
            var successfulOrders = await Operations.ExecuteOmniActionsAsync(SelectedTradeListItems.ToList());
            // The UI is unlocked before the results are handled, so the status set below is not
            // overwritten by the locked-state text.
            UiLockedDown(false);

            // When no order succeeded, no status is shown here. The status item keeps the state
            // that the unlock just set.
            if (successfulOrders.Count > 0)
            {
                // Turns the successful orders into result entries. A status is shown only if at
                // least one entry comes back.
                var results = PelsaTec.Oracle.Interop.Helpers.OrderResponseHelper.HandleModifyOrderResponse(successfulOrders);

                if (results.Count > 0)
                {
                    ExecuteTradeAsyncResponseTimer(results);
                }
            }

            // The box is read after the send, so toggling it while the send is in flight still
            // takes effect.
            if (checkbox_closeAfterReduce.Checked)
            {
                // Sets the shared FormHelpers.Intent, which is a different member from this form's
                // own Intent property.
                FormHelpers.Intent = DialogResultIntent.Ok;
                this.Close();
            }
        }

        private void button_ok_Click(object? sender, EventArgs e)
        {

        }
        #endregion

        #region Toolstrip Actions
        /// <summary>
        /// Clears the take profit on every selected order after one confirmation. An order without
        /// a take profit gets UNKNOWN instead of CANCEL, so no cancel is requested for a level that
        /// does not exist.
        /// </summary>
        private void tp_toolstripButton_clearTP_Click(object sender, EventArgs e)
        {
            string updateWarningReason = string.Empty;
            // The reason from the warning is passed on, but the string overload always builds a
            // result whose ErrorMessage is "Cancelled".
            if (!BriveBex.OrderWarnings.OrderWarnings.OrderUpdateUserWarning(this, out updateWarningReason))
            {
                ExecuteTradeAsyncResponseTimer(updateWarningReason);
                return;
            }

            // Each selected order is changed in place. The caller's collection now holds the new
            // detail and action objects.
            foreach (var order in SelectedTradeListItems)
            {
                // Matched on display name and broker account, as in SetupFinally. The match
                // supplies the instrument for the new details.
                var pair = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == order.Instrument.displayName && x.BrokerAccount.Id == order.BrokerAccountId);

                // The new details start from the constructor defaults, and the old price, time in
                // force and expiry are copied onto them.
                TakeProfitDetails newTPDetails = new TakeProfitDetails(pair.instrument);

                newTPDetails.action = UpdateStatus.UNKNOWN;
                newTPDetails.price = order.TakeProfitDetails.price;
                newTPDetails.timeInForce = order.TakeProfitDetails.timeInForce;
                // Copying the old level means the cancel request carries the price of the take
                // profit it removes.
                newTPDetails.gtdTime = order.TakeProfitDetails.gtdTime;

                // Example: a stored take profit of 1.1050 gives CANCEL. A stored 0 gives UNKNOWN.
                if (order.TakeProfitDetails.price > 0)
                {
                    newTPDetails.action = UpdateStatus.CANCEL;
                }
                else
                {
                    newTPDetails.action = UpdateStatus.UNKNOWN;
                }

                // The old details object is dropped here, so a later read of
                // order.TakeProfitDetails sees the cancel request, not the original level.
                order.TakeProfitDetails = newTPDetails;

                OrderAction newOrderAction = new OrderAction();

                // For pending orders, the existing stop loss is re-sent as ADD at its current
                // price together with the take-profit change. Without a stop loss it is UNKNOWN.
                if (OperationHelpers.isPendingOrder(order.OrderType))
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.PENDING;
                    if (OperationHelpers.isPendingOrder(order.OrderType))
                    {
                        // The stop loss is rebuilt only for pending orders. Market orders keep
                        // their existing stop-loss object untouched.
                        StopLossDetails newSLDetails = new StopLossDetails(pair.instrument);

                        if (order.StopLossDetails.price > 0)
                        {
                            newSLDetails.action = UpdateStatus.ADD;
                            newSLDetails.price = order.StopLossDetails.price;

                        }
                        else
                        {
                            newSLDetails.action = UpdateStatus.UNKNOWN;
                        }

                        order.StopLossDetails = newSLDetails;
                    }

                }
                else
                {
                    // Market orders send only the take-profit change.
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.MARKET;
                }
                // Zero percent and zero volume reduction. Every TP, SL and trailing path builds
                // this same action and differs only in the order type group.
                newOrderAction.PercentReduction = 0;
                newOrderAction.VolumeReduction = 0;
                newOrderAction.Gatekeep = OrderActionEnums.Gatekeep.ON;
                newOrderAction.Activity = OrderActionEnums.Activity.REDUCE;
                newOrderAction.TargetGroup = OrderActionEnums.TargetGroup.OPEN;


                // A fresh action replaces any action left on the order by an earlier apply or
                // clear.
                order.OrderAction = newOrderAction;
            }
            // Not awaited. The click handler returns at once, and OmniExecute runs on and
            // re-enables the UI when the send completes.
            OmniExecute();
        }

        /// <summary>
        /// Builds new take-profit details for every selected order. Price mode gives every order
        /// the same absolute price. Pips mode computes each order's level from its own current
        /// price.
        /// </summary>
        private bool UpdateTPs(bool suppressWarning = false)
        {
            // Initialised so the out argument has a value even when the warning is skipped.
            string updateWarningReason = string.Empty;
            // With suppressWarning true, the confirmation is skipped and the loop runs straight
            // away.
            if (!suppressWarning && !BriveBex.OrderWarnings.OrderWarnings.OrderUpdateUserWarning(this, out updateWarningReason))
            {
                ExecuteTradeAsyncResponseTimer(updateWarningReason);
                return false;
            }

            // An empty selection skips the loop and returns true, so the caller still calls
            // OmniExecute with an empty list.
            foreach (var order in SelectedTradeListItems)
            {
                var pair = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == order.Instrument.displayName && x.BrokerAccount.Id == order.BrokerAccountId);


                // A new details object is built per order, so orders never share one
                // TakeProfitDetails instance.
                TakeProfitDetails newTPDetails = new TakeProfitDetails(pair.instrument);
                // Both boxes are read for each order. Price mode wins below when both are checked,
                // but the checkbox handlers keep them exclusive.
                bool checkTPPrice = checkbox_orders_TPPrice.Checked;
                bool checkTPPricePips = checkbox_orders_TPPricePips.Checked;

                // Sells are measured from the bid, buys from the ask.
                decimal currentTerminalPrice = OperationHelpers.IsSellOrder(order.OrderType) ? pair.price.bids[0].price : pair.price.asks[0].price;
                // The raw field value, before the sign change for sells.
                decimal terminalPips = numeric_orders_TPPricePips.Value;

                // The pip count is negated for sells, so AdjustPrice moves the level the opposite
                // way from a buy.
                if (OperationHelpers.IsSellOrder(order.OrderType))
                {
                    // Example: 20 pips gives AdjustPrice +20 for a buy and -20 for a sell, both
                    // measured from that order's own bid or ask.
                    terminalPips = -terminalPips;
                }


                // With a mode checked, an existing take profit is replaced and a missing one is
                // added. With neither checked, an existing one is cancelled and a missing one is
                // left UNKNOWN.
                if (checkTPPrice || checkTPPricePips)
                {
                    // An existing take profit is recognised only by a price above zero.
                    if (order.TakeProfitDetails.price > 0)
                    {
                        newTPDetails.action = UpdateStatus.REPLACE;
                    }
                    else if (checkTPPrice || checkTPPricePips)
                    {
                        newTPDetails.action = UpdateStatus.ADD;
                    }
                    else
                    {
                        newTPDetails.action = UpdateStatus.CANCEL;
                    }

                    // The price is set only for ADD or REPLACE. A cancelled or UNKNOWN entry keeps
                    // the constructor's default price.
                    if (newTPDetails.action != UpdateStatus.CANCEL)
                    {
                        // Price mode sends the same field value to each order. Pips mode computes
                        // a level from each order's own current price.
                        newTPDetails.price = checkTPPrice ? numeric_orders_TPPrice.Value : CalculationHelper.AdjustPrice(currentTerminalPrice, terminalPips);
                    }
                }
                else
                {
                    // With neither mode checked, applying clears the take profit, so Apply all
                    // with both boxes unchecked cancels existing take profits.
                    if (order.TakeProfitDetails.price > 0)
                    {
                        newTPDetails.action = UpdateStatus.CANCEL;

                    }
                    else
                    {
                        // No existing take profit and no mode checked means no change is requested
                        // for this order.
                        newTPDetails.action = UpdateStatus.UNKNOWN;
                    }
                }

                // The order's details are replaced before the send, so the caller sees the new
                // object whatever the result.
                order.TakeProfitDetails = newTPDetails;

                // Pending orders get their stop loss re-sent as ADD at its current price along
                // with the take-profit change.
                if (OperationHelpers.isPendingOrder(order.OrderType))
                {
                    // The stop loss is re-sent for pending orders only. Its price is copied from
                    // the order's current stop loss.
                    StopLossDetails newSLDetails = new StopLossDetails(pair.instrument);

                    if (order.StopLossDetails.price > 0)
                    {
                        newSLDetails.action = UpdateStatus.ADD;
                        newSLDetails.price = order.StopLossDetails.price;

                    }
                    else
                    {
                        newSLDetails.action = UpdateStatus.UNKNOWN;
                    }

                    order.StopLossDetails = newSLDetails;
                }

                // The same action is built for each order. Only OrderTypeGroup depends on the
                // order being pending.
                OrderAction newOrderAction = new OrderAction();

                if (OperationHelpers.isPendingOrder(order.OrderType))
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.PENDING;
                }
                else
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.MARKET;
                }
                newOrderAction.PercentReduction = 0;
                newOrderAction.VolumeReduction = 0;
                newOrderAction.Gatekeep = OrderActionEnums.Gatekeep.ON;
                newOrderAction.Activity = OrderActionEnums.Activity.REDUCE;
                newOrderAction.TargetGroup = OrderActionEnums.TargetGroup.OPEN;


                order.OrderAction = newOrderAction;
            }
            // Returns true once every order is rebuilt. False comes only from a declined
            // confirmation.
            return true;
        }

        /// <summary>
        /// Same structure as UpdateTPs, applied to the stop loss.
        /// </summary>
        private bool UpdateSLs(bool suppressWarning = false)
        {
            // Initialised so the out argument has a value when the warning is skipped.
            string updateWarningReason = string.Empty;
            if (!suppressWarning && !BriveBex.OrderWarnings.OrderWarnings.OrderUpdateUserWarning(this, out updateWarningReason))
            {
                ExecuteTradeAsyncResponseTimer(updateWarningReason);
                return false;
            }

            foreach (var order in SelectedTradeListItems)
            {
                var pair = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == order.Instrument.displayName && x.BrokerAccount.Id == order.BrokerAccountId);

                // New stop-loss details per order, built from that order's matched pair.
                StopLossDetails newSLDetails = new StopLossDetails(pair.instrument);
                bool checkSLPrice = checkbox_orders_SLPrice.Checked;
                // checkTPPricePips in this method holds the stop-loss pips box, not the
                // take-profit one.
                bool checkTPPricePips = checkbox_orders_SLPricePips.Checked;

                // Sells read the bid and buys read the ask, as in UpdateTPs.
                decimal currentTerminalPrice = OperationHelpers.IsSellOrder(order.OrderType) ? pair.price.bids[0].price : pair.price.asks[0].price;
                // The signs are the reverse of the take-profit pips: positive for sells and
                // negative for buys, so AdjustPrice moves the stop the opposite way from the take
                // profit.
                decimal terminalPips = OperationHelpers.IsSellOrder(order.OrderType) ? numeric_orders_SLPricePips.Value : -numeric_orders_SLPricePips.Value;

                // Either mode being checked means the stop loss is set. An existing stop loss
                // gives REPLACE and a missing one gives ADD.
                if (checkSLPrice || checkTPPricePips)
                {
                    if (order.StopLossDetails.price > 0)
                    {
                        newSLDetails.action = UpdateStatus.REPLACE;
                    }
                    else if (checkSLPrice || checkTPPricePips)
                    {
                        newSLDetails.action = UpdateStatus.ADD;
                    }
                    else
                    {
                        newSLDetails.action = UpdateStatus.CANCEL;
                    }

                    if (newSLDetails.action != UpdateStatus.CANCEL)
                    {
                        // Example: 15 pips gives AdjustPrice +15 for a sell and -15 for a buy, the
                        // reverse of the take-profit signs.
                        newSLDetails.price = checkSLPrice ? numeric_orders_SLPrice.Value : CalculationHelper.AdjustPrice(currentTerminalPrice, terminalPips);
                    }
                }
                else
                {
                    // With neither mode checked, an existing stop loss is cancelled and a missing
                    // one is left UNKNOWN.
                    if (order.StopLossDetails.price > 0)
                    {
                        newSLDetails.action = UpdateStatus.CANCEL;

                    }
                    else
                    {
                        newSLDetails.action = UpdateStatus.UNKNOWN;
                    }
                }

                // The caller's order now holds the new stop-loss object.
                order.StopLossDetails = newSLDetails;

                // Pending orders get their take profit re-sent as ADD at its current price along
                // with the stop-loss change.
                if (OperationHelpers.isPendingOrder(order.OrderType))
                {
                    // For pending orders, the take profit is re-sent as ADD at its current price.
                    // When Apply all runs, that price is the one UpdateTPs just wrote.
                    TakeProfitDetails newTPDetails = new TakeProfitDetails(pair.instrument);

                    if (order.TakeProfitDetails.price > 0)
                    {
                        newTPDetails.action = UpdateStatus.ADD;
                        newTPDetails.price = order.TakeProfitDetails.price;

                    }
                    else
                    {
                        newTPDetails.action = UpdateStatus.UNKNOWN;
                    }

                    order.TakeProfitDetails = newTPDetails;
                }

                // The same action fields as the take-profit path. UpdateTSs builds this action
                // again after this method.
                OrderAction newOrderAction = new OrderAction();

                if (OperationHelpers.isPendingOrder(order.OrderType))
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.PENDING;
                }
                else
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.MARKET;
                }

                newOrderAction.PercentReduction = 0;
                newOrderAction.VolumeReduction = 0;
                newOrderAction.Gatekeep = OrderActionEnums.Gatekeep.ON;
                newOrderAction.Activity = OrderActionEnums.Activity.REDUCE;
                newOrderAction.TargetGroup = OrderActionEnums.TargetGroup.OPEN;

                order.OrderAction = newOrderAction;
            }
            // True once every order is rebuilt. Apply all ignores this value because it passes
            // true for suppressWarning.
            return true;
        }
        /// <summary>
        /// Builds trailing-stop details for every selected order. An existing trailing stop is
        /// recognised by a non-zero trailingStopValue.
        /// </summary>
        private bool UpdateTSs(bool suppressWarning = false)
        {
            // Initialised so the out argument has a value when the warning is skipped.
            string updateWarningReason = string.Empty;

            if (!suppressWarning && !BriveBex.OrderWarnings.OrderWarnings.OrderUpdateUserWarning(this, out updateWarningReason))
            {
                ExecuteTradeAsyncResponseTimer(updateWarningReason);
                return false;
            }

            foreach (var order in SelectedTradeListItems)
            {
                // Get pair details for the order
                var pair = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == order.Instrument.displayName
                                      && x.BrokerAccount.Id == order.BrokerAccountId);

                // New trailing details per order. They are used for ADD, REPLACE, and CANCEL
                // without an existing stop.
                TrailingStopLossDetails newTSDetails = new TrailingStopLossDetails(pair.instrument);

                // The pip size comes from the matched pair's instrument, so orders on different
                // pairs each get their own distance from one pips value.
                int displayPrecision = pair.instrument.displayPrecision;
                
                // One pip is 10^(1 - displayPrecision) in price units. Example: displayPrecision 5
                // gives 0.0001, so 20 pips is a distance of 0.0020. displayPrecision 3 gives 0.01.
                decimal tsValue = (decimal)Math.Pow(10, -displayPrecision + 1);
                // The distance is filled before the branch below, so each use of newTSDetails
                // carries the field's pips converted to price units.
                newTSDetails.distance = numeric_trailingStop.Value * tsValue;

                // This test reads the existing details without a null check. UpdateTSs expects
                // each order to carry a TrailingStopLossDetails object.
                if (order.TrailingStopLossDetails.trailingStopValue != 0)
                {
                    // Checked means keep or change the existing trailing stop. Unchecked means
                    // cancel it.
                    if (check_trailingStop.Checked)
                    {
                        // Decimal equality ignores trailing zeros, so 0.0020 equals a stored
                        // 0.002. An unchanged distance is sent as UNKNOWN rather than REPLACE.
                        if (order.TrailingStopLossDetails.distance == numeric_trailingStop.Value * tsValue)
                        {
                            // An unchanged distance keeps the existing object and marks only its
                            // action, so its other values are sent as they were.
                            order.TrailingStopLossDetails.action = UpdateStatus.UNKNOWN;
                        }
                        else
                        {
                            // A changed distance swaps in the new details before REPLACE is set on
                            // them.
                            order.TrailingStopLossDetails = newTSDetails;
                            order.TrailingStopLossDetails.action = UpdateStatus.REPLACE;
                        }
                    }
                    else
                    {
                        // Cancelling keeps the existing details object and only zeroes its
                        // distance.
                        order.TrailingStopLossDetails.distance = 0;
                        // The existing object keeps its other values and is sent with a zero
                        // distance and CANCEL.
                        order.TrailingStopLossDetails.action = UpdateStatus.CANCEL;
                    }

                }
                else // We dont have an existing trailing stop loss
                {
                    if (check_trailingStop.Checked) // We want to add a new trailing stop loss
                    {
                        order.TrailingStopLossDetails = newTSDetails;
                        // No existing trailing stop and the box checked gives ADD with the
                        // converted distance.
                        order.TrailingStopLossDetails.action = UpdateStatus.ADD;
                    }
                    else // We dont want a trailing stop loss
                    {
                        // Even without an existing trailing stop, an unchecked box still produces
                        // CANCEL on new details.
                        order.TrailingStopLossDetails = newTSDetails;
                        order.TrailingStopLossDetails.action = UpdateStatus.CANCEL;
                    }
                }


                // Determine the order group
                OrderAction newOrderAction = new OrderAction();
                // The order type group is chosen as in the take-profit and stop-loss paths.
                if (OperationHelpers.isPendingOrder(order.OrderType))
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.PENDING;
                }
                else
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.MARKET;
                }

                newOrderAction.PercentReduction = 0;
                newOrderAction.VolumeReduction = 0;
                newOrderAction.Gatekeep = OrderActionEnums.Gatekeep.ON;
                newOrderAction.Activity = OrderActionEnums.Activity.REDUCE;
                newOrderAction.TargetGroup = OrderActionEnums.TargetGroup.OPEN;

                // This action is the last one written before OmniExecute sends the order.
                order.OrderAction = newOrderAction;

            }
            // True once every order is rebuilt, including for an empty selection.
            return true;
        }
        
        /// <summary>
        /// UpdateTPs asks for confirmation itself here, because suppressWarning is left at false.
        /// </summary>
        private void tp_toolstripButton_applyTP_Click(object sender, EventArgs e)
        {
            if (!UpdateTPs()) return;
            OmniExecute();
        }
     
        /// <summary>
        /// The stop-loss version of the take-profit clear. It asks for confirmation once and then
        /// rebuilds each selected order.
        /// </summary>
        private void tp_toolstripButton_clearSL_Click(object sender, EventArgs e)
        {

            string updateWarningReason = string.Empty;

            if (!BriveBex.OrderWarnings.OrderWarnings.OrderUpdateUserWarning(this, out updateWarningReason))
            {
                ExecuteTradeAsyncResponseTimer(updateWarningReason);
                return;
            }

            foreach (var order in SelectedTradeListItems)
            {
                var pair = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == order.Instrument.displayName && x.BrokerAccount.Id == order.BrokerAccountId);

                // Only the action is set below. Unlike the take-profit clear, price, time in force
                // and expiry keep the new object's defaults.
                StopLossDetails newSLDetails = new StopLossDetails(pair.instrument);

                newSLDetails.action = UpdateStatus.UNKNOWN;

                // Example: a stored stop loss of 1.0950 gives CANCEL. A stored 0 gives UNKNOWN.
                if (order.StopLossDetails.price > 0)
                {
                    newSLDetails.action = UpdateStatus.CANCEL;

                }
                else
                {
                    newSLDetails.action = UpdateStatus.UNKNOWN;
                }

                // The order's stop-loss object is replaced before the send.
                order.StopLossDetails = newSLDetails;

                OrderAction newOrderAction = new OrderAction();

                // Pending orders also get their take profit re-sent as ADD at its current price,
                // or UNKNOWN without one.
                if (OperationHelpers.isPendingOrder(order.OrderType))
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.PENDING;

                    TakeProfitDetails newTPDetails = new TakeProfitDetails(pair.instrument);

                    if (order.TakeProfitDetails.price > 0)
                    {
                        newTPDetails.action = UpdateStatus.ADD;
                        newTPDetails.price = order.TakeProfitDetails.price;
                    }
                    else
                    {
                        newTPDetails.action = UpdateStatus.UNKNOWN;
                    }
                    order.TakeProfitDetails = newTPDetails;
                }
                else
                {
                    newOrderAction.OrderTypeGroup = OrderEnums.OrderTypeGroup.MARKET;
                }
                newOrderAction.PercentReduction = 0;
                newOrderAction.VolumeReduction = 0;
                newOrderAction.Gatekeep = OrderActionEnums.Gatekeep.ON;
                newOrderAction.Activity = OrderActionEnums.Activity.REDUCE;
                newOrderAction.TargetGroup = OrderActionEnums.TargetGroup.OPEN;

                order.OrderAction = newOrderAction;
            }

            // Started only after every order is rebuilt. Declining the warning returns before
            // this.
            OmniExecute();
        }

        /// <summary>
        /// UpdateSLs asks for confirmation itself before anything is sent.
        /// </summary>
        private void tp_toolstripButton_applySL_Click(object sender, EventArgs e)
        {
            if (!UpdateSLs()) return;
            OmniExecute();
        }

        /// <summary>
        /// UpdateTSs asks for confirmation itself. OmniExecute is started without being awaited.
        /// </summary>
        private async void tp_toolstripButton_applyTrailing_Click(object sender, EventArgs e)
        {
            if (!UpdateTSs()) return;
            OmniExecute();
        }

        /// <summary>
        /// Clearing works by unchecking the box and running the apply path, so UpdateTSs turns an
        /// existing trailing stop into CANCEL.
        /// </summary>
        private void tp_toolstripButton_clearTrailing_Click(object sender, EventArgs e)
        {
            // Unchecking raises check_trailingStop_CheckedChanged, which resets the colour and
            // runs TrailingStopComparer before the apply path starts.
            this.check_trailingStop.Checked = false;
            // Goes through the normal apply path, including its confirmation. Declining leaves the
            // box unchecked and sends nothing.
            tp_toolstripButton_applyTrailing_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// Clicking the status item opens the activity window, where the results logged by
        /// ExecuteTradeAsyncResponseTimer can be seen.
        /// </summary>
        private void tp_toolstripButton_showError_Click(object sender, EventArgs e)
        {
            LaunchRecentFormWindow();
        }

        private void tp_toolstripButton_showMore_Click(object sender, EventArgs e)
        {
            // The expanded or collapsed state is read from the button text. That text must always
            // come from the same language labels used here and in SetStartupFormXYandSize.
            if(this.statusstrip_showMore.Text == MyLanguage.CurrentLanguage.GeneralAppLabels.ShowMore)
            {
                // Example: expanding grows the window from 429 to 502 pixels high. The top-left
                // corner stays where it is.
                this.Size = new Size(525, 502);
                this.statusstrip_showMore.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ShowLess;
                this.statusstrip_showMore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_expand_up_16;

                // Stored before the save below, so the next open reads this value in
                // SetStartupFormXYandSize.
                MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.ShowMore = true;
            }
            else
            {
                this.Size = new Size(525, 429);
                this.statusstrip_showMore.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ShowMore;
                this.statusstrip_showMore.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_expand_16;

                MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.ShowMore = false;
            }
            // Invalidate queues a repaint and Update paints at once, so the new size is drawn
            // before the settings write.
            this.Invalidate();
            this.Update();
            // The choice is saved at once and restored on the next open.
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// Copies the shown bid into the take-profit field and switches take profit to price mode.
        /// </summary>
        private void link_currentBid_Click(object sender, EventArgs e)
        {
            // The value round-trips through the label text. ToString and TryParse both use the
            // current culture.
            if (decimal.TryParse(this.link_currentBid.Text, out decimal i))
            {
                // Clamped to the control's range because assigning a NumericUpDown Value outside
                // Minimum..Maximum throws. Example: with Maximum 10000, a price of 12000 becomes
                // 10000.
                i = Math.Min(Math.Max(i, this.numeric_orders_TPPrice.Minimum), this.numeric_orders_TPPrice.Maximum);
                // The box is checked before the value changes, so CheckedChanged unchecks pips
                // mode first.
                this.checkbox_orders_TPPrice.Checked = true;
                this.numeric_orders_TPPrice.Value = i;
            };
        }

        /// <summary>
        /// Copies the shown ask into the stop-loss field, with the same clamp as the bid link.
        /// </summary>
        private void link_currentAsk_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(this.link_currentAsk.Text, out decimal i))
            {
                // Example: an ask of -1 on a field with Minimum 0 is raised to 0 before the
                // assignment.
                i = Math.Min(Math.Max(i, this.numeric_orders_SLPrice.Minimum), this.numeric_orders_SLPrice.Maximum);
                this.numeric_orders_SLPrice.Value = i;
                // The box is checked after the value, so CheckedChanged unchecks stop-loss pips
                // mode last.
                this.checkbox_orders_SLPrice.Checked = true;
            }
        }

        /// <summary>
        /// Fills the trailing field with the first order's current distance to its stop, in pips.
        /// </summary>
        private void link_trailingPrice_Click(object sender, EventArgs e)
        {
            // Setting zero runs numeric_trailingStop_ValueChanged, unless the field already held
            // zero. Through the nested checkbox and value handlers, the field ends at 5 with the
            // box checked before the distance below is written.
            this.numeric_trailingStop.Value = 0;

            var y = MyBrokerHelper.FindBrokerAccounts(SelectedTradeListItems[0].BrokerAccountId);

            // This lookup matches the display name only and takes the first pair with that name,
            // whatever its broker account.
            var pair = MyCurrencies.CurrencyList
                .FirstOrDefault(x => x.displayName == SelectedTradeListItems[0].Instrument.displayName);

            if (SelectedTradeListItems.Count == 0 || SelectedTradeListItems[0].TrailingStopLossDetails == null)
                return;

            // The pip size comes from the order's own instrument here, not from the matched pair.
            var displayPrecision = SelectedTradeListItems[0].Instrument.displayPrecision;
            decimal tsValue = (decimal)Math.Pow(10, -displayPrecision + 1);

            // Order type value 0 reads the bid. Any other value reads the ask.
            var currentPrice = (int)SelectedTradeListItems[0].OrderType == 0 ? pair.price.bids[0].price : pair.price.asks[0].price;
            var tsPrice = SelectedTradeListItems[0].TrailingStopLossDetails.trailingStopValue;


            // A zero stop value leaves the field at the value set by the reset above.
            if (tsPrice != 0)
            {
                // Calculate distance between current price and stop level
                decimal distancePips = Math.Abs(currentPrice - tsPrice) / tsValue;

                // Update UI
                this.numeric_trailingStop.Value = distancePips;
                // Example: a current price of 1.10250 and a stop at 1.10000 at displayPrecision 5
                // give 0.00250 / 0.0001 = 25.0 pips.
                this.label_trailingStopPips.Text = $" {distancePips:F1} {MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips} away";
                // The link shows the raw stop value in the current culture's number format.
                link_trailingPrice.Text = tsPrice.ToString();
            }
        }

        private void header_button_manageTP_MouseDown(object sender, MouseEventArgs e)
        {
            // DoubleClickEnabled is not set on this button, so a double-click is timed by hand.
            // Environment.TickCount wraps, but the int subtraction stays correct across the wrap
            // under unchecked arithmetic. Only clicks within the first 32 pixels count. A
            // double-click there closes with DialogResult.Abort, not through Intent.
            int currentTime = Environment.TickCount;  // Current time in milliseconds

            // Check if double-click was made within OS double-click interval (usually 500ms)
            if ((currentTime - lastClickTime <= SystemInformation.DoubleClickTime) && 
                e.X <= 32)
            {
                // Close the form
                this.DialogResult = DialogResult.Abort;
                // The location is still saved by FormOnClosing on this path.
                this.Close();
            }

            // Each press is recorded, including the one that closed the form and presses beyond 32
            // pixels.
            lastClickTime = currentTime;
        }
        /// <summary>
        /// Hovering anything in the take-profit row outlines its panel. panel5_MouseEnter and the
        /// form's MouseMove clear the outlines again.
        /// </summary>
        private void panel_orders_TP_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_TP.BorderStyle = BorderStyle.FixedSingle;
        }

        private void checkbox_orders_TPPricePips_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_TP.BorderStyle = BorderStyle.FixedSingle;
        }

        private void checkbox_orders_TPPrice_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_TP.BorderStyle = BorderStyle.FixedSingle;
        }

        private void tp_toolstrip_takeProfit_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_TP.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Trailing row hover, with the same outline and clearing rules as the take-profit row.
        /// </summary>
        private void panel_orders_trailing_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_trailing.BorderStyle = BorderStyle.FixedSingle;
        }

        private void check_trailingStop_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_trailing.BorderStyle = BorderStyle.FixedSingle;
        }

        private void tp_toolstrip_trailing_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_trailing.BorderStyle = BorderStyle.FixedSingle;
        }

        private void label_trailingStopPips_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_trailing.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Stop-loss row hover. panel_orders_SL_MouseMove also sets the outline while the mouse
        /// moves inside the panel.
        /// </summary>
        private void panel_orders_SL_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_SL.BorderStyle = BorderStyle.FixedSingle;

        }

        /// <summary>
        /// Entering the surrounding panel clears all three outlines, so only the row under the
        /// mouse keeps one.
        /// </summary>
        private void panel5_MouseEnter(object sender, EventArgs e)
        {
            this.panel_orders_SL.BorderStyle = BorderStyle.None;
            this.panel_orders_TP.BorderStyle = BorderStyle.None;
            this.panel_orders_trailing.BorderStyle = BorderStyle.None;
        }
        /// <summary>
        /// Hover colours for the Done button. MouseLeave restores the dark background, the normal
        /// text colour and the regular font.
        /// </summary>
        private void button_closeWindow_MouseEnter(object sender, EventArgs e)
        {
            this.button_closeWindow.BackColor = MyAppTheme.Actions.Exit;
            this.button_closeWindow.ForeColor = MyAppTheme.Text.Black;
            this.button_closeWindow.Font = MyAppTheme.Fonts.SegoeUI975Semi;
        }
        private void button_closeWindow_MouseLeave(object sender, EventArgs e)
        {
            this.button_closeWindow.BackColor = MyAppTheme.UI.BackgroundDark;
            this.button_closeWindow.ForeColor = MyAppTheme.Text.Normal;
            this.button_closeWindow.Font = MyAppTheme.Fonts.SegoeUI975;
        }
        /// <summary>
        /// Hover colours for the Apply all button, using the same pattern as the Done button.
        /// </summary>
        private void button_saveWindow_MouseEnter(object sender, EventArgs e)
        {
            this.button_Apply.BackColor = MyAppTheme.Actions.AIBlue;
            this.button_Apply.ForeColor = MyAppTheme.Text.Black;
            this.button_Apply.Font = MyAppTheme.Fonts.SegoeUI975Semi;
        }

        private void button_saveWindow_MouseLeave(object sender, EventArgs e)
        {
            this.button_Apply.BackColor = MyAppTheme.UI.BackgroundDark;
            this.button_Apply.ForeColor = MyAppTheme.Text.Normal;
            this.button_Apply.Font = MyAppTheme.Fonts.SegoeUI975;
        }
        /// <summary>
        /// Moving over bare form surface clears all row outlines.
        /// </summary>
        private void dialog_register_MouseMove(object? sender, MouseEventArgs e)
        {
            this.panel_orders_SL.BorderStyle = BorderStyle.None;
            this.panel_orders_TP.BorderStyle = BorderStyle.None;
            this.panel_orders_trailing.BorderStyle = BorderStyle.None;
        }

  
        /// <summary>
        /// The exit button turns to the exit colour on hover and back to the dark background on
        /// leave.
        /// </summary>
        private void header_button_exit_MouseEnter_1(object sender, EventArgs e)
        {
            this.header_button_exit.BackColor = MyAppTheme.Actions.Exit;
        }
        private void header_button_exit_MouseLeave_1(object sender, EventArgs e)
        {
            this.header_button_exit.BackColor = MyAppTheme.UI.BackgroundDark;
        }
        /// <summary>
        /// Stop-loss toolbar hover outlines the stop-loss row, like the other stop-loss controls
        /// below.
        /// </summary>
        private void tp_toolstrip_stopLoss_MouseEnter(object sender, EventArgs e)
        {
            panel_orders_SL.BorderStyle = BorderStyle.FixedSingle;
        }

        private void tp_toolstripButton_applySL_MouseEnter(object sender, EventArgs e)
        {
            panel_orders_SL.BorderStyle = BorderStyle.FixedSingle;
        }

        private void tp_toolstripButton_clearSL_MouseEnter(object sender, EventArgs e)
        {
            panel_orders_SL.BorderStyle = BorderStyle.FixedSingle;
        }

        private void checkbox_orders_SLPrice_MouseEnter(object sender, EventArgs e)
        {
            panel_orders_SL.BorderStyle = BorderStyle.FixedSingle;
        }

        private void checkbox_orders_SLPricePips_MouseEnter(object sender, EventArgs e)
        {
            panel_orders_SL.BorderStyle = BorderStyle.FixedSingle;
        }
        #region Terminal Specifics

        /// <summary>
        /// Keeps the outline while the mouse moves inside the stop-loss panel, after a child
        /// control's leave might have cleared it.
        /// </summary>
        private void panel_orders_SL_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel_orders_SL.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Runs every 250 ms. An emptied selection closes the dialog with Cancel.
        /// </summary>
        private void timer_refreshUI_Tick(object sender, EventArgs e)
        {
            // Starts as a new instance. Only the single-order branch and the matching-orders
            // branch replace it with a live pair.
            CurrencyPairInfo selectedCurrency = new CurrencyPairInfo();

            // The caller emptying its collection closes the dialog here within about 250 ms.
            if (SelectedTradeListItems.Count == 0)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            if (this.SelectedTradeListItems.Count == 1)
            {
                var y = MyBrokerHelper.FindBrokerAccounts(SelectedTradeListItems[0].BrokerAccountId);

                // Looked up again on each tick, so the links and the trailing display use the
                // latest prices in the list.
                selectedCurrency = MyCurrencies.CurrencyList
                    .FirstOrDefault(x => x.displayName == SelectedTradeListItems[0].Instrument.displayName && x.BrokerAccount.Id == SelectedTradeListItems[0].BrokerAccountId);
                // Both links are rewritten on every tick. The click handlers parse this text back
                // into the fields.
                this.link_currentBid.Text = selectedCurrency.price.bids[0].price.ToString();
                this.link_currentAsk.Text = selectedCurrency.price.asks[0].price.ToString();

                // The TP and SL fields are refreshed from the market only while the order has no
                // level of its own, so an existing price shown in the field is not overwritten.
                if (SelectedTradeListItems[0].TakeProfitDetails != null && SelectedTradeListItems[0].TakeProfitDetails.price <= 0)
                {
                    // Runs the shared terminal-price refresh first, then the TP refresh with no
                    // order, which always runs and passes force as false.
                    RefreshTerminalPriceLocal();
                    RefreshTerminalTPPrice(default, false);
                }


                if (SelectedTradeListItems[0].StopLossDetails != null && SelectedTradeListItems[0].StopLossDetails.price <= 0)
                {
                    RefreshTerminalPriceLocal();
                    RefreshTerminalSLPrice(default, false);
                }
            }
            else
            {
                // Mixed selections skip the price refresh. Their links were hidden in
                // SetupFinally, and the price fields stay as the user left them.
                if (AllOrdersMatchInstrumentAndDirection(SelectedTradeListItems.ToList()))
                {
                    selectedCurrency = MyCurrencies.CurrencyList
                        .FirstOrDefault(x => x.displayName == SelectedTradeListItems[0].Instrument.displayName && x.BrokerAccount.Id == SelectedTradeListItems[0].BrokerAccountId);
                    this.link_currentBid.Text = selectedCurrency.price.bids[0].price.ToString();
                    this.link_currentAsk.Text = selectedCurrency.price.asks[0].price.ToString();

                    RefreshTerminalPriceLocal();
                }
            }

            // The button states follow field edits within one tick, including edits made by the
            // price refresh just above.
            TakeProfitComparer();
            StopLossComparer();
            TrailingStopComparer();

            // The trailing display runs only for a single order, where selectedCurrency was
            // assigned above from the live list.
            if (SelectedTradeListItems.Count == 1)
            {
                // Reads the first order's trailing details without a null check, so a single order
                // is expected to carry a TrailingStopLossDetails object.
                if (SelectedTradeListItems[0].TrailingStopLossDetails.trailingStopValue != 0)
                {

                    var displayPrecision = SelectedTradeListItems[0].Instrument.displayPrecision;

                    decimal tsValue = (decimal)Math.Pow(10, -displayPrecision + 1);

                    var t1 = SelectedTradeListItems[0].TrailingStopLossDetails.trailingStopValue / tsValue;

                    // Order type value 0 measures from the bid and any other value from the ask,
                    // as in link_trailingPrice_Click.
                    var currentPrice = (int)SelectedTradeListItems[0].OrderType == 0 ? selectedCurrency.price.bids[0].price : selectedCurrency.price.asks[0].price;
                    var tsPrice = SelectedTradeListItems[0].TrailingStopLossDetails.trailingStopValue;

                    // Calculate distance between current price and stop level
                    decimal distancePips = Math.Abs(currentPrice - tsPrice) / tsValue;

                    if (tsPrice != 0)
                    {
                        // TrailingStopComparer above sets this button from the distance, and this
                        // line then enables it again whenever a stop value is present.
                        tp_toolstripButton_clearTrailing.Enabled = true;
                        this.link_trailingPrice.Visible = true;
                        this.link_trailingPrice.Text = tsPrice.ToString();
                        // Example: a bid of 1.10250 and a stop at 1.10000 at displayPrecision 5
                        // show " 25.0 Pips away". The F1 format rounds to one decimal place.
                        this.label_trailingStopPips.Text = $" {distancePips:F1} {MyLanguage.CurrentLanguage.GeneralMarketLabels.Pips} away";
                    }
                    else
                    {
                        tp_toolstripButton_clearTrailing.Enabled = false;
                        this.link_trailingPrice.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Price and pips modes are exclusive. Checking one unchecks the other, whose own handler
        /// then runs. Only the checking side acts, so the pair does not loop.
        /// </summary>
        private void checkbox_orders_TPPrice_CheckedChanged_1(object sender, EventArgs e)
        {
            // Checking price mode unchecks pips mode and sets the action colour. Unchecking does
            // nothing to the pips box.
            if (checkbox_orders_TPPrice.Checked)
            {
                checkbox_orders_TPPricePips.Checked = false;
                checkbox_orders_TPPrice.BackColor = MyAppTheme.Actions.Buy;
            }
            // Recolours all four mode boxes, including the one just unchecked, so the colours
            // match the checked states.
            TerminalCheckColorDeterminator();
        }
        
        private void checkbox_orders_TPPricePips_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkbox_orders_TPPricePips.Checked)
            {
                // Unchecking the price box runs its own handler, which leaves pips alone because
                // it acts only when checked.
                checkbox_orders_TPPrice.Checked = false;

            }
            TerminalCheckColorDeterminator();
        }

        private void checkbox_orders_SLPricePips_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkbox_orders_SLPricePips.Checked)
            {
                // The stop-loss pair uses the same exclusive rule as the take-profit pair.
                checkbox_orders_SLPrice.Checked = false;

            }
            TerminalCheckColorDeterminator();
        }
        private void checkbox_orders_SLPrice_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkbox_orders_SLPrice.Checked)
            {
                checkbox_orders_SLPricePips.Checked = false;
                // Same action colour as the take-profit box. TerminalCheckColorDeterminator then
                // recolours all four boxes.
                checkbox_orders_SLPrice.BackColor = MyAppTheme.Actions.Buy;
            }
            TerminalCheckColorDeterminator();
        }

        private void check_trailingStop_CheckedChanged(object sender, EventArgs e)
        {
            if (check_trailingStop.Checked)
            {
                this.check_trailingStop.BackColor = MyAppTheme.Actions.Buy;

                // A trailing stop of zero is never offered. Checking the box fills in 5 pips.
                if(this.numeric_trailingStop.Value == 0)
                {
                    // Assigning 5 raises numeric_trailingStop_ValueChanged. That handler finds the
                    // box already checked and a non-zero value, and only runs the comparer.
                    this.numeric_trailingStop.Value = 5;
                }
            }
            else
            {
                this.check_trailingStop.BackColor = MyAppTheme.UI.BackgroundDark;
            }

            // During load only the colour is set, and the comparer is skipped.
            if(isLoading)
            {
                // The colour is set even during load, so a stored trailing stop shows as checked
                // with the action colour.
                return;
            }
            TrailingStopComparer();
        }
        /// <summary>
        /// Any key typed into the take-profit field switches to price mode, including keys that
        /// leave the value unchanged.
        /// </summary>
        private void numeric_orders_TPPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.checkbox_orders_TPPrice.Checked = true;
        }

        /// <summary>
        /// Any change to the distance checks the trailing box. Zero unchecks it and resets the
        /// distance to 5. Assigning Value here raises this handler again.
        /// </summary>
        private void numeric_trailingStop_ValueChanged(object sender, EventArgs e)
        {
            if (!check_trailingStop.Checked)
            {
                check_trailingStop.Checked = true;
            }

            // Example: typing 0 with the box checked unchecks it, and the reset to 5 re-enters
            // this handler, which checks the box again. The field ends at 5 with the box checked.
            if(this.numeric_trailingStop.Value == 0)
            {
                this.check_trailingStop.Checked = false;
                this.numeric_trailingStop.Value = 5;
            }

            // Skipped only while FormLoad runs. After that, each change re-runs the clear-button
            // check.
            if(isLoading)
            {
                return;
            }
            TrailingStopComparer();
        }

        
        /// <summary>
        /// The combination text is built in a fixed order, CTRL, ALT, SHIFT, then the key, joined
        /// by " + ". Example: "CTRL + SHIFT + S". Keys.Menu is the Alt key.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The flags live on OrderWarnings as static fields, so they are shared with anything
            // else that reads them.
            if (e.KeyCode == Keys.ControlKey)
                OrderWarnings.ctrlDown = true;

            if (e.KeyCode == Keys.ShiftKey)
                OrderWarnings.shiftDown = true;

            if (e.KeyCode == Keys.Menu)
                OrderWarnings.altDown = true;

            List<string> hotkeys = new List<string>();

            if (OrderWarnings.ctrlDown)
                hotkeys.Add("CTRL");
            if (OrderWarnings.altDown)
                hotkeys.Add("ALT");
            if (OrderWarnings.shiftDown)
                hotkeys.Add("SHIFT");
            // The non-modifier key is added by its Keys name, for example "S" or "F5". Modifier
            // keys alone give only the modifier names.
            if ((e.KeyCode != Keys.ControlKey) && (e.KeyCode != Keys.ShiftKey) && (e.KeyCode != Keys.Menu))
                hotkeys.Add(e.KeyCode.ToString());

            string hotkeyCombination = string.Join(" + ", hotkeys);

            // Update form based on matched hotkeys
            if (OrderWarnings.IsHotkeyMatch(hotkeyCombination))
            {
                this.statusstrip_showHotkey.Visible = true;
                this.statusstrip_showHotkey.Image = renlavik.Icons.Prompts.Prompts16.res_fxgp_info_16;
                this.statusstrip_showHotkey.Text = hotkeyCombination;

                this.statusstrip_showHotkey.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.statusstrip_showHotkey.ForeColor = MyAppTheme.Text.Hot;
                // A matched combination is swallowed so it does not also type into the focused
                // field.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Releasing any key hides the hotkey hint, not just releasing a modifier.
        /// </summary>
        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a modifier clears only its own flag. The other held modifiers stay set.
            if (e.KeyCode == Keys.ControlKey)
                OrderWarnings.ctrlDown = false;

            if (e.KeyCode == Keys.ShiftKey)
                OrderWarnings.shiftDown = false;

            if (e.KeyCode == Keys.Menu)
                OrderWarnings.altDown = false;

            // The hint text is cleared and the display falls back to image only, ready for the
            // next match.
            this.statusstrip_showHotkey.Visible = false;
            this.statusstrip_showHotkey.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.statusstrip_showHotkey.Text = "";
            this.statusstrip_showHotkey.ForeColor = MyAppTheme.Text.Normal;
        }

        /// <summary>
        /// Tests the high bit of the state returned for the virtual key.
        /// </summary>
        private bool IsKeyCurrentlyDown(Keys key) => (OrderWarnings.GetKeyState((int)key) & 0x8000) != 0;

        private void RefreshModifierState()
        {
            OrderWarnings.ctrlDown = IsKeyCurrentlyDown(Keys.ControlKey);
            OrderWarnings.shiftDown = IsKeyCurrentlyDown(Keys.ShiftKey);
            OrderWarnings.altDown = IsKeyCurrentlyDown(Keys.Menu); // Alt key
        
            // The hint is hidden only when no modifier is held. Otherwise it keeps what
            // Form_KeyDown last showed.
            if(!OrderWarnings.ctrlDown && !OrderWarnings.shiftDown && !OrderWarnings.altDown)
            {
                this.statusstrip_showHotkey.Visible = false;
                this.statusstrip_showHotkey.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.statusstrip_showHotkey.Text = "";
                this.statusstrip_showHotkey.ForeColor = MyAppTheme.Text.Normal;
            }
        }

        /// <summary>
        /// Disables the editing panels, the apply-all button and the header toolbar while an
        /// execution runs, and shows the wait cursor. The Done button stays enabled.
        /// </summary>
        private void UiLockedDown(bool isLocked)
        {
            // The locked state shows the executing text and icon in the hot colour. The unlocked
            // state shows the activity icon only.
            if (isLocked)
            {
                this.statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.res_fxgp_info_16;
                this.statusstrip_statusList.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Executing;
                statusstrip_statusList.ForeColor = MyAppTheme.Text.Hot;
                this.statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else
            {
                this.statusstrip_statusList.Image = renlavik.Icons.App.App16.fxgp_res_timer_gray;
                this.statusstrip_statusList.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
                statusstrip_statusList.ForeColor = MyAppTheme.Text.Success;
                this.statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }

            // Every control below follows the one flag, so a call with false undoes a call with
            // true.
            statusstrip_statusList.Visible = !isLocked;
            this.panel_orders_TP.Enabled = !isLocked;
            this.panel_orders_SL.Enabled = !isLocked;
            this.panel_orders_trailing.Enabled = !isLocked;
            this.button_Apply.Enabled = !isLocked;
            this.header_toolstrip.Enabled = !isLocked;
            // UseWaitCursor also applies to child controls, so the whole dialog shows the busy
            // cursor while locked.
            this.UseWaitCursor = isLocked;
        }

        /// <summary>
        /// A declined confirmation goes through the same status path as a failed execution, as one
        /// failed result with order id 0.
        /// </summary>
        private void ExecuteTradeAsyncResponseTimer(string message)
        {
            var results = new List<OrderResponseHelper.OrderResultInfo>
            {
                new OrderResponseHelper.OrderResultInfo
                {
                    OrderId = 0,
                    Success = false,
                    BrokerAlias = "",
                    ErrorMessage = "Cancelled"
                }
            };

            // The list overload shows the cancelled state because Success is false, and it logs
            // this entry because ErrorMessage is not empty.
            ExecuteTradeAsyncResponseTimer(results);
        }
        /// <summary>
        /// Shows success or cancelled for 9.5 seconds, then returns to the activity icon. The timer
        /// and its single Tick handler are created only once. A new result stops the timer and
        /// starts the full 9.5 seconds again. Each failure that has a message is logged as a
        /// warning.
        /// </summary>
        private void ExecuteTradeAsyncResponseTimer(List<OrderResponseHelper.OrderResultInfo> results)
        {
            // The timer is created on the first result, and its single Tick handler is attached
            // only then, so handlers never pile up.
            if (statusResetTimer == null)
            {
                statusResetTimer = new System.Windows.Forms.Timer();
                // Handle Tick only once — on initialization
                statusResetTimer.Tick += (s, e) =>
                {
                    this.statusstrip_statusList.Image = renlavik.Icons.App.App16.fxgp_res_timer_gray;
                    this.statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    this.statusstrip_statusList.Text = MyLanguage.CurrentLanguage.WindowHome.Activity;
                    // Stopping inside Tick makes the timer one-shot.
                    statusResetTimer.Stop();
                };
            }
            else
            {
                // Stopping first makes the Start below begin a full new interval, not finish the
                // remainder of the old one.
                statusResetTimer.Stop();
            }

            // One failed entry among any number of successes is enough to show the cancelled
            // state.
            bool hasError = results.Any(r => !r.Success);

            // Made visible because UiLockedDown hides the status item while locked.
            statusstrip_statusList.Visible = true;
            statusstrip_statusList.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            if (hasError)
            {
                statusstrip_statusList.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.ActionCancelled;
                statusstrip_statusList.ForeColor = MyAppTheme.Text.Hot;
                statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.fxgp_warning_16;

                // Only failures that carry a message are logged. Failures without one still set
                // the cancelled display.
                foreach (var result in results.Where(r => !r.Success && !string.IsNullOrEmpty(r.ErrorMessage)))
                {
                    MyLogger.CreateLogNotify($"Cancelled {result.Activity} on order {result.OrderId}: {result.ErrorMessage}", MyLogger.LogActionType.Warning);
                }
            }
            else
            {
                statusstrip_statusList.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Success;
                statusstrip_statusList.ForeColor = MyAppTheme.Text.Success;
                statusstrip_statusList.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
            }

            // Interval is set on every call, so the 9.5-second window restarts on each new result.
            statusResetTimer.Interval = 9500;
            statusResetTimer.Start();
        }
        #endregion

        /// <summary>
        /// A new FormActivity is created on each click and themed dark before it is shown.
        /// </summary>
        private void LaunchRecentFormWindow()
        {
            // The dark theme is applied before Show, so the new window first appears already dark.
            var darkNet = DarkNet.Instance;

            // A new window is created on each click, so several activity windows can be open at
            // once.
            FormActivity f = new FormActivity();
            darkNet.SetWindowThemeForms(f, Dark.Net.Theme.Dark);
            f.Show();
        }



        #region Pair Monitoring

        /// <summary>
        /// With the default null order the refresh always runs. force only matters when an order is
        /// passed.
        /// </summary>
        private void RefreshTerminalTPPrice(OrderDetail order = null, bool force = false)
        {
            // The helper receives order type value 0, whatever the selected orders are.
            OrderEnums.OrderType orderType = (OrderEnums.OrderType)0;

            // Callers pass no order, so this condition holds and the helper runs with the force
            // value given.
            if (order == null || force)
            {
                FormOrderHelpers.RefreshTPPrices(
                    orderType,
                    force,
                    this.numeric_orders_TPPrice,
                    this.numeric_orders_TPPricePips,
                    this.numeric_orders_PairPrice,
                    this.checkbox_orders_TPPricePips
                );
            }
        }
        /// <summary>
        /// Stop-loss version of RefreshTerminalTPPrice, using the same order type value and the
        /// same condition.
        /// </summary>
        private void RefreshTerminalSLPrice(OrderDetail order = null, bool force = false)
        {
            OrderEnums.OrderType orderType = (OrderEnums.OrderType)0;

            if (order == null || force)
            {
                FormOrderHelpers.RefreshSLPrices(
                    orderType,
                    force,
                    this.numeric_orders_SLPrice,
                    this.numeric_orders_SLPricePips,
                    this.numeric_orders_PairPrice,
                    this.checkbox_orders_SLPricePips
                );
            }
        }
        /// <summary>
        /// A null order falls back to the globally selected currency. The pair's precision sets the
        /// decimal places and spin step of the pair, TP and SL fields.
        /// </summary>
        private void SetTerminalMarketCurrency(OrderDetail order = null)
        {
            // With an order, the pair must match both display name and broker account. Without
            // one, the globally selected currency is used.
            var currency = order == null ? MyCurrencies.SelectedCurrency : MyCurrencies.CurrencyList.Find(x => x.displayName == order.Instrument.displayName && x.BrokerAccount.Id == order.BrokerAccountId);
            Image firstFlag = null;
            Image secondFlag = null;

            // The first flag is returned and the second comes back through the out parameter, both
            // at 48 pixels.
            firstFlag = CurrencyImageHelper.GetCurrencyPairImages(currency.displayName, out secondFlag, 48);

            // Clamped to 0..28, the most decimal places a decimal can hold. Example: precision 5
            // gives an increment of 0.00001. Math.Pow returns a double, which is cast to decimal.
            int newPrec = Math.Max(0, Math.Min(currency.precision, 28)); // clamp
            decimal newInc = (decimal)Math.Pow(10, -newPrec);

            #region Manual Entry First Flag
            // The two flags are merged into one image for the header picture box.
            this.picturebox__ordersFirstFlag48.Image = PelsaTec.Helpers.ImageHelper.MergeImagesWithFullUnderlay(firstFlag, secondFlag, 33, 48, 48);
            #endregion


            // The pair field gets the same places and step as the TP and SL fields, so prices
            // copied between them keep their digits.
            this.numeric_orders_PairPrice.DecimalPlaces = newPrec;
            this.numeric_orders_PairPrice.Increment = newInc;

            this.numeric_orders_TPPrice.DecimalPlaces = newPrec;
            this.numeric_orders_TPPrice.Increment = newInc;

            this.numeric_orders_SLPrice.DecimalPlaces = newPrec;
            this.numeric_orders_SLPrice.Increment = newInc;
        }
        /// <summary>
        /// Uses the first order's pair and type. Callers run it only for a single order or for
        /// orders sharing instrument and direction.
        /// </summary>
        private void RefreshTerminalPriceLocal()
        {
            // Reads index 0 directly, so callers must make sure at least one order is selected.
            var selectedCurrency = MyCurrencies.CurrencyList
               .FirstOrDefault(x => x.displayName == SelectedTradeListItems[0].Instrument.displayName && x.BrokerAccount.Id == SelectedTradeListItems[0].BrokerAccountId);

            // Passes all twelve mode and value controls together with the first order's type and
            // pair, so the helper can update the fields in one call.
            FormOrderHelpers.RefreshTerminalPrice(
                this.checkbox_orders_TPPrice,
                this.checkbox_orders_TPPricePips,
                this.checkbox_orders_SLPrice,
                this.checkbox_orders_SLPricePips,
                this.checkbox_orders_PairPrice,
                this.checkbox_orders_PairPricePips,
                this.numeric_orders_TPPrice,
                this.numeric_orders_TPPricePips,
                this.numeric_orders_SLPrice,
                this.numeric_orders_SLPricePips,
                this.numeric_orders_PairPrice,
                this.numeric_orders_PairPricePips,
                SelectedTradeListItems[0].OrderType,
                selectedCurrency
            );
        }

        /// <summary>
        /// Gives each checked TP or SL mode box the action colour and resets unchecked ones to the
        /// dark background.
        /// </summary>
        private void TerminalCheckColorDeterminator()
        {
            // IsSellOrder is asked about order type value 0, so the colour does not depend on the
            // selected orders.
            int directionTemporaryDecider = 0;
            var actionButtonColorizer = MyAppTheme.Actions.Buy;

            if (OperationHelpers.IsSellOrder((OrderEnums.OrderType)directionTemporaryDecider))
            {
                actionButtonColorizer = MyAppTheme.Actions.Sell;
            }

            // Each box is coloured independently. Two boxes in one row would both be coloured only
            // if both were checked.
            if (checkbox_orders_TPPricePips.Checked)
            {
                this.checkbox_orders_TPPricePips.BackColor = actionButtonColorizer;
            }
            else
            {
                this.checkbox_orders_TPPricePips.BackColor = MyAppTheme.UI.BackgroundDark;
            }
            if (checkbox_orders_TPPrice.Checked)
            {
                this.checkbox_orders_TPPrice.BackColor = actionButtonColorizer;
            }
            else
            {
                this.checkbox_orders_TPPrice.BackColor = MyAppTheme.UI.BackgroundDark;
            }

            if (checkbox_orders_SLPrice.Checked)
            {
                this.checkbox_orders_SLPrice.BackColor = actionButtonColorizer;
            }
            else
            {
                this.checkbox_orders_SLPrice.BackColor = MyAppTheme.UI.BackgroundDark;
            }
            if (checkbox_orders_SLPricePips.Checked)
            {
                this.checkbox_orders_SLPricePips.BackColor = actionButtonColorizer;
            }
            else
            {
                this.checkbox_orders_SLPricePips.BackColor = MyAppTheme.UI.BackgroundDark;
            }
        }

        /// <summary>
        /// Clear is enabled when any selected order has a stop loss. The apply button is recomputed
        /// only for a single order. With a stop present and price mode on, apply is enabled only
        /// when the field differs from the stored price.
        /// </summary>
        private void StopLossComparer()
        {
            // The null-conditional makes a null stop-loss object count as no stop loss, because
            // null > 0 is false.
            var anySL = SelectedTradeListItems.Any(x => x.StopLossDetails?.price > 0);

            tp_toolstripButton_clearSL.Enabled = anySL;

            // For several orders only the clear button is updated. The apply button keeps its
            // designer state or the state from an earlier single-order call.
            if (SelectedTradeListItems.Count != 1)
                return;

            var order = SelectedTradeListItems[0];

            if (anySL)
            {
                if (checkbox_orders_SLPrice.Checked)
                {
                    // Example: a stored 1.1000 and a field showing 1.1000 disable apply, while
                    // 1.1050 enables it. Decimal equality ignores trailing zeros.
                    tp_toolstripButton_applySL.Enabled = (order.StopLossDetails.price != numeric_orders_SLPrice.Value);
                }
                else
                {
                    // In pips mode, or with neither mode checked, apply stays enabled. With
                    // neither checked, applying cancels the existing stop loss.
                    tp_toolstripButton_applySL.Enabled = true;

                }
            }
            else
            {
                // Without a stop loss, apply is enabled only when a mode is checked, because with
                // neither checked UpdateSLs would send UNKNOWN.
                bool anyPriceChecked = checkbox_orders_SLPrice.Checked || checkbox_orders_SLPricePips.Checked;
                tp_toolstripButton_applySL.Enabled = anyPriceChecked;
            }
        }
        /// <summary>
        /// Same rules as StopLossComparer, applied to the take profit.
        /// </summary>
        private void TakeProfitComparer()
        {
            // Same null-safe test as StopLossComparer. A null or zero take profit counts as none.
            var anyTP = SelectedTradeListItems.Any(x => x.TakeProfitDetails?.price > 0);

            tp_toolstripButton_clearTP.Enabled = anyTP;

            if (SelectedTradeListItems.Count != 1)
                return;

            var order = SelectedTradeListItems[0];

            if (anyTP)
            {
                if (checkbox_orders_TPPrice.Checked)
                {
                    // Example: a stored 1.2000 and a field at 1.2000 disable apply. Any other
                    // value enables it.
                    tp_toolstripButton_applyTP.Enabled = (order.TakeProfitDetails.price != numeric_orders_TPPrice.Value);
                }
                else
                {
                    tp_toolstripButton_applyTP.Enabled = true;
                }
            }
            else
            {
                // Without a take profit, a checked mode is needed before apply does anything
                // useful, so it is enabled only then.
                bool anyPriceChecked = checkbox_orders_TPPrice.Checked || checkbox_orders_TPPricePips.Checked;
                tp_toolstripButton_applyTP.Enabled = anyPriceChecked;
            }
        }
        /// <summary>
        /// An order counts as having a trailing stop when its distance is positive.
        /// </summary>
        private void TrailingStopComparer()
        {
            // An existing trailing stop is recognised here by a positive distance, while UpdateTSs
            // and the refresh tick test trailingStopValue.
            var anyTS = SelectedTradeListItems.Any(x => x.TrailingStopLossDetails != null && x.TrailingStopLossDetails.distance > 0);

            if (anyTS)
            {
                tp_toolstripButton_clearTrailing.Enabled = true;
            }
            else
            {
                tp_toolstripButton_clearTrailing.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// UserChangedWithMouse limits auto-checking to the user's own spin, so values written by
        /// the timer refresh leave the mode boxes alone.
        /// </summary>
        private void numeric_orders_TPPricePips_ValueChanged(object sender, EventArgs e)
        {
            // The cast relies on the designer attaching this handler only to DarkNumericUpDown
            // controls.
            DarkNumericUpDown numericUpDown = (DarkNumericUpDown)sender;
            // Values written by the code, such as the timer refresh, fail this test and leave the
            // mode boxes as they are.
            if(numericUpDown.UserChangedWithMouse)
            {
                if (!checkbox_orders_TPPricePips.Checked)
                {
                    checkbox_orders_TPPricePips.Checked = true;
                }
            }
        }

        private void numeric_orders_TPPrice_ValueChanged(object sender, EventArgs e)
        {
            // A mouse spin of the price field switches take profit to price mode. The checkbox
            // handler then unchecks pips.
            DarkNumericUpDown numericUpDown = (DarkNumericUpDown)sender;
            if (numericUpDown.UserChangedWithMouse)
            {
                if (!checkbox_orders_TPPrice.Checked)
                {
                    checkbox_orders_TPPrice.Checked = true;
                }
            }
        }

        private void numeric_orders_SLPricePips_ValueChanged(object sender, EventArgs e)
        {
            DarkNumericUpDown numericUpDown = (DarkNumericUpDown)sender;
            if (numericUpDown.UserChangedWithMouse)
            {
                if (!checkbox_orders_SLPricePips.Checked)
                {
                    checkbox_orders_SLPricePips.Checked = true;
                }

                // The pips value is stored on every mouse change and saved immediately.
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.stopLossPips = this.numeric_orders_SLPricePips.Value;
                MySettingsHelpers.Save();
            }
        }

        private void numeric_orders_SLPrice_ValueChanged(object sender, EventArgs e)
        {
            // A mouse spin of the stop-loss price field switches to price mode. This handler does
            // not save a setting, unlike the pips version.
            DarkNumericUpDown numericUpDown = (DarkNumericUpDown)sender;
            if (numericUpDown.UserChangedWithMouse)
            {
                if (!checkbox_orders_SLPrice.Checked)
                {
                    checkbox_orders_SLPrice.Checked = true;
                }
            }
        }

        /// <summary>
        /// Saved on every toggle, including a toggle raised by SetupPreferences.
        /// </summary>
        private void checkbox_closeAfterReduce_CheckedChanged(object sender, EventArgs e)
        {
            // Saved straight away, so a crash before close still keeps the choice.
            MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.HideAfterModify = this.checkbox_closeAfterReduce.Checked;
            MySettingsHelpers.Save();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the components created with it, including timer_refreshUI, so disposing the form
        /// also disposes that timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container before the base form releases its handle and child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 525 by 429 borderless layout with KeyPreview on, a manual start
        /// position and Escape mapped to the Done button. It enables timer_refreshUI at 250 ms and
        /// places the pair price controls at x 588 and beyond, outside the client width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dialog_TPS));
            this.button_closeWindow = new go.ui.Controls.GoButton();
            this.button_Apply = new go.ui.Controls.GoButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_orders_trailing = new System.Windows.Forms.Panel();
            this.tp_toolstrip_trailing = new go.ui.Controls.DarkToolStrip();
            this.tp_toolstripButton_clearTrailing = new System.Windows.Forms.ToolStripButton();
            this.toolstrip_separator_trailing = new System.Windows.Forms.ToolStripSeparator();
            this.tp_toolstripButton_applyTrailing = new System.Windows.Forms.ToolStripButton();
            this.link_trailingPrice = new System.Windows.Forms.ToolStripLabel();
            this.check_trailingStop = new go.ui.Controls.DarkCheckBox();
            this.label_trailingStopPips = new go.ui.Controls.DarkLabel();
            this.numeric_trailingStop = new go.ui.Controls.DarkNumericUpDown();
            this.link_slBreakeven = new go.ui.Controls.DarkLink();
            this.panel_orders_SL = new System.Windows.Forms.Panel();
            this.tp_toolstrip_stopLoss = new go.ui.Controls.DarkToolStrip();
            this.tp_toolstripButton_clearSL = new System.Windows.Forms.ToolStripButton();
            this.toolstrip_separator_sl = new System.Windows.Forms.ToolStripSeparator();
            this.tp_toolstripButton_applySL = new System.Windows.Forms.ToolStripButton();
            this.link_currentAsk = new System.Windows.Forms.ToolStripLabel();
            this.checkbox_orders_SLPricePips = new go.ui.Controls.DarkCheckBox();
            this.checkbox_orders_SLPrice = new go.ui.Controls.DarkCheckBox();
            this.numeric_orders_SLPrice = new go.ui.Controls.DarkNumericUpDown();
            this.numeric_orders_SLPricePips = new go.ui.Controls.DarkNumericUpDown();
            this.panel_orders_TP = new System.Windows.Forms.Panel();
            this.checkbox_orders_TPPricePips = new go.ui.Controls.DarkCheckBox();
            this.tp_toolstrip_takeProfit = new go.ui.Controls.DarkToolStrip();
            this.tp_toolstripButton_clearTP = new System.Windows.Forms.ToolStripButton();
            this.toolstrip_separator_tp = new System.Windows.Forms.ToolStripSeparator();
            this.tp_toolstripButton_applyTP = new System.Windows.Forms.ToolStripButton();
            this.link_currentBid = new System.Windows.Forms.ToolStripLabel();
            this.checkbox_orders_TPPrice = new go.ui.Controls.DarkCheckBox();
            this.numeric_orders_TPPrice = new go.ui.Controls.DarkNumericUpDown();
            this.numeric_orders_TPPricePips = new go.ui.Controls.DarkNumericUpDown();
            this.darkLabel1 = new go.ui.Controls.DarkLabel();
            this.picturebox__ordersFirstFlag48 = new System.Windows.Forms.PictureBox();
            this.panel_header = new System.Windows.Forms.Panel();
            this.toolstrip_expandBar = new go.ui.Controls.DarkToolStrip();
            this.statusstrip_showMore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statusstrip_statusList = new System.Windows.Forms.ToolStripButton();
            this.label_statsRealized = new System.Windows.Forms.ToolStripLabel();
            this.statusstrip_showHotkey = new System.Windows.Forms.ToolStripButton();
            this.label_statsCarryingAmount = new go.ui.Controls.DarkLabel();
            this.label_statsCarrying = new go.ui.Controls.DarkLabel();
            this.label_statsAfterStat = new go.ui.Controls.DarkLabel();
            this.label_statsAfter = new go.ui.Controls.DarkLabel();
            this.timer_refreshUI = new System.Windows.Forms.Timer(this.components);
            this.header_toolstrip = new go.ui.Controls.DarkToolStrip();
            this.header_button_manageTP = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.header_label_title = new System.Windows.Forms.ToolStripButton();
            this.header_button_exit = new System.Windows.Forms.ToolStripButton();
            this.headerNav_toolstripButton_help = new System.Windows.Forms.ToolStripButton();
            this.checkbox_orders_PairPricePips = new go.ui.Controls.DarkCheckBox();
            this.checkbox_orders_PairPrice = new go.ui.Controls.DarkCheckBox();
            this.numeric_orders_PairPrice = new go.ui.Controls.DarkNumericUpDown();
            this.numeric_orders_PairPricePips = new go.ui.Controls.DarkNumericUpDown();
            this.checkbox_closeAfterReduce = new go.ui.Controls.DarkCheckBox();
            this.panel5.SuspendLayout();
            this.panel_orders_trailing.SuspendLayout();
            this.tp_toolstrip_trailing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_trailingStop)).BeginInit();
            this.panel_orders_SL.SuspendLayout();
            this.tp_toolstrip_stopLoss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_SLPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_SLPricePips)).BeginInit();
            this.panel_orders_TP.SuspendLayout();
            this.tp_toolstrip_takeProfit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_TPPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_TPPricePips)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox__ordersFirstFlag48)).BeginInit();
            this.panel_header.SuspendLayout();
            this.toolstrip_expandBar.SuspendLayout();
            this.header_toolstrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_PairPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_PairPricePips)).BeginInit();
            this.SuspendLayout();
            // 
            // button_closeWindow
            // 
            this.button_closeWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_closeWindow.BackColor = System.Drawing.Color.Transparent;
            this.button_closeWindow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_closeWindow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_closeWindow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button_closeWindow.Location = new System.Drawing.Point(379, 363);
            this.button_closeWindow.Name = "button_closeWindow";
            this.button_closeWindow.Padding = new System.Windows.Forms.Padding(5);
            this.button_closeWindow.Size = new System.Drawing.Size(125, 40);
            this.button_closeWindow.TabIndex = 1029;
            this.button_closeWindow.Text = "Cancel";
            this.button_closeWindow.Click += new System.EventHandler(this.button_closeWindow_Click);
            this.button_closeWindow.MouseEnter += new System.EventHandler(this.button_closeWindow_MouseEnter);
            this.button_closeWindow.MouseLeave += new System.EventHandler(this.button_closeWindow_MouseLeave);
            // 
            // button_Apply
            // 
            this.button_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Apply.BackColor = System.Drawing.Color.Transparent;
            this.button_Apply.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button_Apply.ImagePadding = 1;
            this.button_Apply.Location = new System.Drawing.Point(21, 363);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Padding = new System.Windows.Forms.Padding(5);
            this.button_Apply.Size = new System.Drawing.Size(125, 40);
            this.button_Apply.TabIndex = 1030;
            this.button_Apply.Text = "Save";
            this.button_Apply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Apply.Click += new System.EventHandler(this.button_saveWindow_Click);
            this.button_Apply.MouseEnter += new System.EventHandler(this.button_saveWindow_MouseEnter);
            this.button_Apply.MouseLeave += new System.EventHandler(this.button_saveWindow_MouseLeave);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel_orders_trailing);
            this.panel5.Controls.Add(this.link_slBreakeven);
            this.panel5.Controls.Add(this.panel_orders_SL);
            this.panel5.Controls.Add(this.panel_orders_TP);
            this.panel5.Location = new System.Drawing.Point(18, 111);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(486, 190);
            this.panel5.TabIndex = 1031;
            this.panel5.MouseEnter += new System.EventHandler(this.panel5_MouseEnter);
            // 
            // panel_orders_trailing
            // 
            this.panel_orders_trailing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_orders_trailing.Controls.Add(this.tp_toolstrip_trailing);
            this.panel_orders_trailing.Controls.Add(this.check_trailingStop);
            this.panel_orders_trailing.Controls.Add(this.label_trailingStopPips);
            this.panel_orders_trailing.Controls.Add(this.numeric_trailingStop);
            this.panel_orders_trailing.Location = new System.Drawing.Point(1, 135);
            this.panel_orders_trailing.Name = "panel_orders_trailing";
            this.panel_orders_trailing.Size = new System.Drawing.Size(485, 39);
            this.panel_orders_trailing.TabIndex = 61;
            this.panel_orders_trailing.MouseEnter += new System.EventHandler(this.panel_orders_trailing_MouseEnter);
            // 
            // tp_toolstrip_trailing
            // 
            this.tp_toolstrip_trailing.AutoSize = false;
            this.tp_toolstrip_trailing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstrip_trailing.Dock = System.Windows.Forms.DockStyle.None;
            this.tp_toolstrip_trailing.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tp_toolstrip_trailing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstrip_trailing.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tp_toolstrip_trailing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tp_toolstripButton_clearTrailing,
            this.toolstrip_separator_trailing,
            this.tp_toolstripButton_applyTrailing,
            this.link_trailingPrice});
            this.tp_toolstrip_trailing.Location = new System.Drawing.Point(3, 0);
            this.tp_toolstrip_trailing.Name = "tp_toolstrip_trailing";
            this.tp_toolstrip_trailing.Size = new System.Drawing.Size(127, 38);
            this.tp_toolstrip_trailing.TabIndex = 159;
            this.tp_toolstrip_trailing.MouseEnter += new System.EventHandler(this.tp_toolstrip_trailing_MouseEnter);
            // 
            // tp_toolstripButton_clearTrailing
            // 
            this.tp_toolstripButton_clearTrailing.AutoSize = false;
            this.tp_toolstripButton_clearTrailing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstripButton_clearTrailing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tp_toolstripButton_clearTrailing.Enabled = false;
            this.tp_toolstripButton_clearTrailing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstripButton_clearTrailing.Image = ((System.Drawing.Image)(resources.GetObject("tp_toolstripButton_clearTrailing.Image")));
            this.tp_toolstripButton_clearTrailing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tp_toolstripButton_clearTrailing.Name = "tp_toolstripButton_clearTrailing";
            this.tp_toolstripButton_clearTrailing.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tp_toolstripButton_clearTrailing.Size = new System.Drawing.Size(32, 32);
            this.tp_toolstripButton_clearTrailing.Text = "Clear TP";
            this.tp_toolstripButton_clearTrailing.Click += new System.EventHandler(this.tp_toolstripButton_clearTrailing_Click);
            // 
            // toolstrip_separator_trailing
            // 
            this.toolstrip_separator_trailing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_separator_trailing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_separator_trailing.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolstrip_separator_trailing.Name = "toolstrip_separator_trailing";
            this.toolstrip_separator_trailing.Size = new System.Drawing.Size(6, 38);
            // 
            // tp_toolstripButton_applyTrailing
            // 
            this.tp_toolstripButton_applyTrailing.AutoSize = false;
            this.tp_toolstripButton_applyTrailing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstripButton_applyTrailing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tp_toolstripButton_applyTrailing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstripButton_applyTrailing.Image = ((System.Drawing.Image)(resources.GetObject("tp_toolstripButton_applyTrailing.Image")));
            this.tp_toolstripButton_applyTrailing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tp_toolstripButton_applyTrailing.Name = "tp_toolstripButton_applyTrailing";
            this.tp_toolstripButton_applyTrailing.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tp_toolstripButton_applyTrailing.Size = new System.Drawing.Size(32, 32);
            this.tp_toolstripButton_applyTrailing.Text = "Apply Trailing Stop";
            this.tp_toolstripButton_applyTrailing.Click += new System.EventHandler(this.tp_toolstripButton_applyTrailing_Click);
            // 
            // link_trailingPrice
            // 
            this.link_trailingPrice.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.link_trailingPrice.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.link_trailingPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.link_trailingPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.link_trailingPrice.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link_trailingPrice.LinkColor = System.Drawing.Color.SkyBlue;
            this.link_trailingPrice.Name = "link_trailingPrice";
            this.link_trailingPrice.Size = new System.Drawing.Size(46, 35);
            this.link_trailingPrice.Text = "1.00000";
            this.link_trailingPrice.Visible = false;
            this.link_trailingPrice.Click += new System.EventHandler(this.link_trailingPrice_Click);
            // 
            // check_trailingStop
            // 
            this.check_trailingStop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_trailingStop.Location = new System.Drawing.Point(133, 4);
            this.check_trailingStop.Name = "check_trailingStop";
            this.check_trailingStop.Size = new System.Drawing.Size(79, 29);
            this.check_trailingStop.TabIndex = 65;
            this.check_trailingStop.Text = "Trailing";
            this.check_trailingStop.CheckedChanged += new System.EventHandler(this.check_trailingStop_CheckedChanged);
            this.check_trailingStop.MouseEnter += new System.EventHandler(this.check_trailingStop_MouseEnter);
            // 
            // label_trailingStopPips
            // 
            this.label_trailingStopPips.AutoSize = true;
            this.label_trailingStopPips.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_trailingStopPips.ForeColor = System.Drawing.Color.DarkGray;
            this.label_trailingStopPips.Location = new System.Drawing.Point(312, 9);
            this.label_trailingStopPips.Name = "label_trailingStopPips";
            this.label_trailingStopPips.Size = new System.Drawing.Size(32, 17);
            this.label_trailingStopPips.TabIndex = 59;
            this.label_trailingStopPips.Text = "Pips";
            this.label_trailingStopPips.MouseEnter += new System.EventHandler(this.label_trailingStopPips_MouseEnter);
            // 
            // numeric_trailingStop
            // 
            this.numeric_trailingStop.DecimalPlaces = 1;
            this.numeric_trailingStop.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numeric_trailingStop.Location = new System.Drawing.Point(213, 4);
            this.numeric_trailingStop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_trailingStop.Name = "numeric_trailingStop";
            this.numeric_trailingStop.Size = new System.Drawing.Size(83, 29);
            this.numeric_trailingStop.TabIndex = 45;
            this.numeric_trailingStop.ValueChanged += new System.EventHandler(this.numeric_trailingStop_ValueChanged);
            // 
            // link_slBreakeven
            // 
            this.link_slBreakeven.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.link_slBreakeven.AutoSize = true;
            this.link_slBreakeven.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.link_slBreakeven.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.link_slBreakeven.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link_slBreakeven.LinkColor = System.Drawing.Color.SkyBlue;
            this.link_slBreakeven.Location = new System.Drawing.Point(197, 110);
            this.link_slBreakeven.Name = "link_slBreakeven";
            this.link_slBreakeven.Size = new System.Drawing.Size(114, 15);
            this.link_slBreakeven.TabIndex = 50;
            this.link_slBreakeven.TabStop = true;
            this.link_slBreakeven.Text = "Set break-even price";
            this.link_slBreakeven.Visible = false;
            // 
            // panel_orders_SL
            // 
            this.panel_orders_SL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_orders_SL.Controls.Add(this.tp_toolstrip_stopLoss);
            this.panel_orders_SL.Controls.Add(this.checkbox_orders_SLPricePips);
            this.panel_orders_SL.Controls.Add(this.checkbox_orders_SLPrice);
            this.panel_orders_SL.Controls.Add(this.numeric_orders_SLPrice);
            this.panel_orders_SL.Controls.Add(this.numeric_orders_SLPricePips);
            this.panel_orders_SL.Location = new System.Drawing.Point(1, 67);
            this.panel_orders_SL.Name = "panel_orders_SL";
            this.panel_orders_SL.Size = new System.Drawing.Size(485, 39);
            this.panel_orders_SL.TabIndex = 49;
            this.panel_orders_SL.MouseEnter += new System.EventHandler(this.panel_orders_SL_MouseEnter);
            this.panel_orders_SL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_orders_SL_MouseMove);
            // 
            // tp_toolstrip_stopLoss
            // 
            this.tp_toolstrip_stopLoss.AutoSize = false;
            this.tp_toolstrip_stopLoss.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstrip_stopLoss.Dock = System.Windows.Forms.DockStyle.None;
            this.tp_toolstrip_stopLoss.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tp_toolstrip_stopLoss.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstrip_stopLoss.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tp_toolstrip_stopLoss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tp_toolstripButton_clearSL,
            this.toolstrip_separator_sl,
            this.tp_toolstripButton_applySL,
            this.link_currentAsk});
            this.tp_toolstrip_stopLoss.Location = new System.Drawing.Point(3, 0);
            this.tp_toolstrip_stopLoss.Name = "tp_toolstrip_stopLoss";
            this.tp_toolstrip_stopLoss.Size = new System.Drawing.Size(127, 38);
            this.tp_toolstrip_stopLoss.TabIndex = 158;
            this.tp_toolstrip_stopLoss.MouseEnter += new System.EventHandler(this.tp_toolstrip_stopLoss_MouseEnter);
            // 
            // tp_toolstripButton_clearSL
            // 
            this.tp_toolstripButton_clearSL.AutoSize = false;
            this.tp_toolstripButton_clearSL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstripButton_clearSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tp_toolstripButton_clearSL.Enabled = false;
            this.tp_toolstripButton_clearSL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstripButton_clearSL.Image = ((System.Drawing.Image)(resources.GetObject("tp_toolstripButton_clearSL.Image")));
            this.tp_toolstripButton_clearSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tp_toolstripButton_clearSL.Name = "tp_toolstripButton_clearSL";
            this.tp_toolstripButton_clearSL.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tp_toolstripButton_clearSL.Size = new System.Drawing.Size(32, 32);
            this.tp_toolstripButton_clearSL.Text = "Clear TP";
            this.tp_toolstripButton_clearSL.Click += new System.EventHandler(this.tp_toolstripButton_clearSL_Click);
            this.tp_toolstripButton_clearSL.MouseEnter += new System.EventHandler(this.tp_toolstripButton_clearSL_MouseEnter);
            // 
            // toolstrip_separator_sl
            // 
            this.toolstrip_separator_sl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_separator_sl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_separator_sl.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolstrip_separator_sl.Name = "toolstrip_separator_sl";
            this.toolstrip_separator_sl.Size = new System.Drawing.Size(6, 38);
            // 
            // tp_toolstripButton_applySL
            // 
            this.tp_toolstripButton_applySL.AutoSize = false;
            this.tp_toolstripButton_applySL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstripButton_applySL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tp_toolstripButton_applySL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstripButton_applySL.Image = ((System.Drawing.Image)(resources.GetObject("tp_toolstripButton_applySL.Image")));
            this.tp_toolstripButton_applySL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tp_toolstripButton_applySL.Name = "tp_toolstripButton_applySL";
            this.tp_toolstripButton_applySL.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tp_toolstripButton_applySL.Size = new System.Drawing.Size(32, 32);
            this.tp_toolstripButton_applySL.Text = "Apply SL";
            this.tp_toolstripButton_applySL.Click += new System.EventHandler(this.tp_toolstripButton_applySL_Click);
            this.tp_toolstripButton_applySL.MouseEnter += new System.EventHandler(this.tp_toolstripButton_applySL_MouseEnter);
            // 
            // link_currentAsk
            // 
            this.link_currentAsk.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.link_currentAsk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.link_currentAsk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.link_currentAsk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.link_currentAsk.IsLink = true;
            this.link_currentAsk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link_currentAsk.LinkColor = System.Drawing.Color.SkyBlue;
            this.link_currentAsk.Name = "link_currentAsk";
            this.link_currentAsk.Size = new System.Drawing.Size(40, 35);
            this.link_currentAsk.Text = "1.0000";
            this.link_currentAsk.Click += new System.EventHandler(this.link_currentAsk_Click);
            // 
            // checkbox_orders_SLPricePips
            // 
            this.checkbox_orders_SLPricePips.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_orders_SLPricePips.Location = new System.Drawing.Point(301, 4);
            this.checkbox_orders_SLPricePips.Name = "checkbox_orders_SLPricePips";
            this.checkbox_orders_SLPricePips.Size = new System.Drawing.Size(65, 29);
            this.checkbox_orders_SLPricePips.TabIndex = 64;
            this.checkbox_orders_SLPricePips.Text = "Pips";
            this.checkbox_orders_SLPricePips.CheckedChanged += new System.EventHandler(this.checkbox_orders_SLPricePips_CheckedChanged_1);
            this.checkbox_orders_SLPricePips.MouseEnter += new System.EventHandler(this.checkbox_orders_SLPricePips_MouseEnter);
            // 
            // checkbox_orders_SLPrice
            // 
            this.checkbox_orders_SLPrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_orders_SLPrice.Location = new System.Drawing.Point(133, 4);
            this.checkbox_orders_SLPrice.Name = "checkbox_orders_SLPrice";
            this.checkbox_orders_SLPrice.Size = new System.Drawing.Size(65, 29);
            this.checkbox_orders_SLPrice.TabIndex = 63;
            this.checkbox_orders_SLPrice.Text = "SL";
            this.checkbox_orders_SLPrice.CheckedChanged += new System.EventHandler(this.checkbox_orders_SLPrice_CheckedChanged_1);
            this.checkbox_orders_SLPrice.MouseEnter += new System.EventHandler(this.checkbox_orders_SLPrice_MouseEnter);
            // 
            // numeric_orders_SLPrice
            // 
            this.numeric_orders_SLPrice.DecimalPlaces = 5;
            this.numeric_orders_SLPrice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numeric_orders_SLPrice.Location = new System.Drawing.Point(199, 4);
            this.numeric_orders_SLPrice.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_orders_SLPrice.Name = "numeric_orders_SLPrice";
            this.numeric_orders_SLPrice.Size = new System.Drawing.Size(98, 29);
            this.numeric_orders_SLPrice.TabIndex = 60;
            this.numeric_orders_SLPrice.ValueChanged += new System.EventHandler(this.numeric_orders_SLPrice_ValueChanged);
            // 
            // numeric_orders_SLPricePips
            // 
            this.numeric_orders_SLPricePips.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numeric_orders_SLPricePips.Location = new System.Drawing.Point(367, 4);
            this.numeric_orders_SLPricePips.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_orders_SLPricePips.Name = "numeric_orders_SLPricePips";
            this.numeric_orders_SLPricePips.Size = new System.Drawing.Size(65, 29);
            this.numeric_orders_SLPricePips.TabIndex = 45;
            this.numeric_orders_SLPricePips.ValueChanged += new System.EventHandler(this.numeric_orders_SLPricePips_ValueChanged);
            // 
            // panel_orders_TP
            // 
            this.panel_orders_TP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_orders_TP.Controls.Add(this.checkbox_orders_TPPricePips);
            this.panel_orders_TP.Controls.Add(this.tp_toolstrip_takeProfit);
            this.panel_orders_TP.Controls.Add(this.checkbox_orders_TPPrice);
            this.panel_orders_TP.Controls.Add(this.numeric_orders_TPPrice);
            this.panel_orders_TP.Controls.Add(this.numeric_orders_TPPricePips);
            this.panel_orders_TP.Location = new System.Drawing.Point(1, 1);
            this.panel_orders_TP.Name = "panel_orders_TP";
            this.panel_orders_TP.Size = new System.Drawing.Size(485, 39);
            this.panel_orders_TP.TabIndex = 48;
            this.panel_orders_TP.MouseEnter += new System.EventHandler(this.panel_orders_TP_MouseEnter);
            // 
            // checkbox_orders_TPPricePips
            // 
            this.checkbox_orders_TPPricePips.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_orders_TPPricePips.Location = new System.Drawing.Point(301, 4);
            this.checkbox_orders_TPPricePips.Name = "checkbox_orders_TPPricePips";
            this.checkbox_orders_TPPricePips.Size = new System.Drawing.Size(65, 29);
            this.checkbox_orders_TPPricePips.TabIndex = 62;
            this.checkbox_orders_TPPricePips.Text = "Pips";
            this.checkbox_orders_TPPricePips.CheckedChanged += new System.EventHandler(this.checkbox_orders_TPPricePips_CheckedChanged_1);
            this.checkbox_orders_TPPricePips.MouseEnter += new System.EventHandler(this.checkbox_orders_TPPricePips_MouseEnter);
            // 
            // tp_toolstrip_takeProfit
            // 
            this.tp_toolstrip_takeProfit.AutoSize = false;
            this.tp_toolstrip_takeProfit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstrip_takeProfit.Dock = System.Windows.Forms.DockStyle.None;
            this.tp_toolstrip_takeProfit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tp_toolstrip_takeProfit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstrip_takeProfit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tp_toolstrip_takeProfit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tp_toolstripButton_clearTP,
            this.toolstrip_separator_tp,
            this.tp_toolstripButton_applyTP,
            this.link_currentBid});
            this.tp_toolstrip_takeProfit.Location = new System.Drawing.Point(3, 0);
            this.tp_toolstrip_takeProfit.Name = "tp_toolstrip_takeProfit";
            this.tp_toolstrip_takeProfit.Size = new System.Drawing.Size(127, 38);
            this.tp_toolstrip_takeProfit.TabIndex = 157;
            this.tp_toolstrip_takeProfit.MouseEnter += new System.EventHandler(this.tp_toolstrip_takeProfit_MouseEnter);
            // 
            // tp_toolstripButton_clearTP
            // 
            this.tp_toolstripButton_clearTP.AutoSize = false;
            this.tp_toolstripButton_clearTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstripButton_clearTP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tp_toolstripButton_clearTP.Enabled = false;
            this.tp_toolstripButton_clearTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstripButton_clearTP.Image = ((System.Drawing.Image)(resources.GetObject("tp_toolstripButton_clearTP.Image")));
            this.tp_toolstripButton_clearTP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tp_toolstripButton_clearTP.Name = "tp_toolstripButton_clearTP";
            this.tp_toolstripButton_clearTP.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tp_toolstripButton_clearTP.Size = new System.Drawing.Size(32, 32);
            this.tp_toolstripButton_clearTP.Text = "Clear TP";
            this.tp_toolstripButton_clearTP.Click += new System.EventHandler(this.tp_toolstripButton_clearTP_Click);
            // 
            // toolstrip_separator_tp
            // 
            this.toolstrip_separator_tp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_separator_tp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_separator_tp.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolstrip_separator_tp.Name = "toolstrip_separator_tp";
            this.toolstrip_separator_tp.Size = new System.Drawing.Size(6, 38);
            // 
            // tp_toolstripButton_applyTP
            // 
            this.tp_toolstripButton_applyTP.AutoSize = false;
            this.tp_toolstripButton_applyTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.tp_toolstripButton_applyTP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tp_toolstripButton_applyTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.tp_toolstripButton_applyTP.Image = ((System.Drawing.Image)(resources.GetObject("tp_toolstripButton_applyTP.Image")));
            this.tp_toolstripButton_applyTP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tp_toolstripButton_applyTP.Name = "tp_toolstripButton_applyTP";
            this.tp_toolstripButton_applyTP.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tp_toolstripButton_applyTP.Size = new System.Drawing.Size(32, 32);
            this.tp_toolstripButton_applyTP.Text = "Apply TP";
            this.tp_toolstripButton_applyTP.Click += new System.EventHandler(this.tp_toolstripButton_applyTP_Click);
            // 
            // link_currentBid
            // 
            this.link_currentBid.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.link_currentBid.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.link_currentBid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.link_currentBid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.link_currentBid.IsLink = true;
            this.link_currentBid.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link_currentBid.LinkColor = System.Drawing.Color.SkyBlue;
            this.link_currentBid.Name = "link_currentBid";
            this.link_currentBid.Size = new System.Drawing.Size(40, 35);
            this.link_currentBid.Text = "1.0000";
            this.link_currentBid.Click += new System.EventHandler(this.link_currentBid_Click);
            // 
            // checkbox_orders_TPPrice
            // 
            this.checkbox_orders_TPPrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_orders_TPPrice.Location = new System.Drawing.Point(133, 4);
            this.checkbox_orders_TPPrice.Name = "checkbox_orders_TPPrice";
            this.checkbox_orders_TPPrice.Padding = new System.Windows.Forms.Padding(9);
            this.checkbox_orders_TPPrice.Size = new System.Drawing.Size(65, 29);
            this.checkbox_orders_TPPrice.TabIndex = 60;
            this.checkbox_orders_TPPrice.Text = "TP";
            this.checkbox_orders_TPPrice.CheckedChanged += new System.EventHandler(this.checkbox_orders_TPPrice_CheckedChanged_1);
            this.checkbox_orders_TPPrice.MouseEnter += new System.EventHandler(this.checkbox_orders_TPPrice_MouseEnter);
            // 
            // numeric_orders_TPPrice
            // 
            this.numeric_orders_TPPrice.DecimalPlaces = 5;
            this.numeric_orders_TPPrice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numeric_orders_TPPrice.Location = new System.Drawing.Point(199, 4);
            this.numeric_orders_TPPrice.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_orders_TPPrice.Name = "numeric_orders_TPPrice";
            this.numeric_orders_TPPrice.Size = new System.Drawing.Size(98, 29);
            this.numeric_orders_TPPrice.TabIndex = 60;
            this.numeric_orders_TPPrice.ValueChanged += new System.EventHandler(this.numeric_orders_TPPrice_ValueChanged);
            this.numeric_orders_TPPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_orders_TPPrice_KeyPress);
            // 
            // numeric_orders_TPPricePips
            // 
            this.numeric_orders_TPPricePips.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numeric_orders_TPPricePips.Location = new System.Drawing.Point(367, 4);
            this.numeric_orders_TPPricePips.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_orders_TPPricePips.Name = "numeric_orders_TPPricePips";
            this.numeric_orders_TPPricePips.Size = new System.Drawing.Size(65, 29);
            this.numeric_orders_TPPricePips.TabIndex = 41;
            this.numeric_orders_TPPricePips.ValueChanged += new System.EventHandler(this.numeric_orders_TPPricePips_ValueChanged);
            // 
            // darkLabel1
            // 
            this.darkLabel1.AutoSize = true;
            this.darkLabel1.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.darkLabel1.Location = new System.Drawing.Point(120, 63);
            this.darkLabel1.Name = "darkLabel1";
            this.darkLabel1.Size = new System.Drawing.Size(44, 25);
            this.darkLabel1.TabIndex = 1032;
            this.darkLabel1.Text = "Pair";
            // 
            // picturebox__ordersFirstFlag48
            // 
            this.picturebox__ordersFirstFlag48.BackColor = System.Drawing.Color.Transparent;
            this.picturebox__ordersFirstFlag48.Location = new System.Drawing.Point(23, 52);
            this.picturebox__ordersFirstFlag48.Name = "picturebox__ordersFirstFlag48";
            this.picturebox__ordersFirstFlag48.Size = new System.Drawing.Size(83, 48);
            this.picturebox__ordersFirstFlag48.TabIndex = 1035;
            this.picturebox__ordersFirstFlag48.TabStop = false;
            // 
            // panel_header
            // 
            this.panel_header.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.panel_header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_header.Controls.Add(this.toolstrip_expandBar);
            this.panel_header.Controls.Add(this.label_statsCarryingAmount);
            this.panel_header.Controls.Add(this.label_statsCarrying);
            this.panel_header.Controls.Add(this.label_statsAfterStat);
            this.panel_header.Controls.Add(this.label_statsAfter);
            this.panel_header.Location = new System.Drawing.Point(18, 307);
            this.panel_header.Name = "panel_header";
            this.panel_header.Size = new System.Drawing.Size(486, 37);
            this.panel_header.TabIndex = 1037;
            // 
            // toolstrip_expandBar
            // 
            this.toolstrip_expandBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.toolstrip_expandBar.AutoSize = false;
            this.toolstrip_expandBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_expandBar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolstrip_expandBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolstrip_expandBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_expandBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstrip_expandBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusstrip_showMore,
            this.toolStripSeparator1,
            this.statusstrip_statusList,
            this.label_statsRealized,
            this.statusstrip_showHotkey});
            this.toolstrip_expandBar.Location = new System.Drawing.Point(3, 5);
            this.toolstrip_expandBar.Name = "toolstrip_expandBar";
            this.toolstrip_expandBar.Size = new System.Drawing.Size(476, 27);
            this.toolstrip_expandBar.TabIndex = 194;
            // 
            // statusstrip_showMore
            // 
            this.statusstrip_showMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusstrip_showMore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.statusstrip_showMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusstrip_showMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.statusstrip_showMore.Image = ((System.Drawing.Image)(resources.GetObject("statusstrip_showMore.Image")));
            this.statusstrip_showMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statusstrip_showMore.Name = "statusstrip_showMore";
            this.statusstrip_showMore.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.statusstrip_showMore.Size = new System.Drawing.Size(23, 24);
            this.statusstrip_showMore.Text = "Clear TP";
            this.statusstrip_showMore.Visible = false;
            this.statusstrip_showMore.Click += new System.EventHandler(this.tp_toolstripButton_showMore_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator1.Visible = false;
            // 
            // statusstrip_statusList
            // 
            this.statusstrip_statusList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusstrip_statusList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.statusstrip_statusList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusstrip_statusList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.statusstrip_statusList.Image = ((System.Drawing.Image)(resources.GetObject("statusstrip_statusList.Image")));
            this.statusstrip_statusList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statusstrip_statusList.Name = "statusstrip_statusList";
            this.statusstrip_statusList.Size = new System.Drawing.Size(23, 24);
            this.statusstrip_statusList.Text = "Error";
            this.statusstrip_statusList.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.statusstrip_statusList.Visible = false;
            this.statusstrip_statusList.Click += new System.EventHandler(this.tp_toolstripButton_showError_Click);
            // 
            // label_statsRealized
            // 
            this.label_statsRealized.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.label_statsRealized.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_statsRealized.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_statsRealized.Name = "label_statsRealized";
            this.label_statsRealized.Size = new System.Drawing.Size(58, 24);
            this.label_statsRealized.Text = "Selected";
            // 
            // statusstrip_showHotkey
            // 
            this.statusstrip_showHotkey.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusstrip_showHotkey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.statusstrip_showHotkey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusstrip_showHotkey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.statusstrip_showHotkey.Image = ((System.Drawing.Image)(resources.GetObject("statusstrip_showHotkey.Image")));
            this.statusstrip_showHotkey.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statusstrip_showHotkey.Name = "statusstrip_showHotkey";
            this.statusstrip_showHotkey.Size = new System.Drawing.Size(23, 24);
            this.statusstrip_showHotkey.Text = "Hotkey Activity";
            this.statusstrip_showHotkey.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.statusstrip_showHotkey.Visible = false;
            // 
            // label_statsCarryingAmount
            // 
            this.label_statsCarryingAmount.AutoSize = true;
            this.label_statsCarryingAmount.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_statsCarryingAmount.ForeColor = System.Drawing.Color.Crimson;
            this.label_statsCarryingAmount.Location = new System.Drawing.Point(117, 35);
            this.label_statsCarryingAmount.Name = "label_statsCarryingAmount";
            this.label_statsCarryingAmount.Size = new System.Drawing.Size(63, 17);
            this.label_statsCarryingAmount.TabIndex = 193;
            this.label_statsCarryingAmount.Text = "-$100,000";
            // 
            // label_statsCarrying
            // 
            this.label_statsCarrying.AutoSize = true;
            this.label_statsCarrying.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_statsCarrying.ForeColor = System.Drawing.Color.DarkGray;
            this.label_statsCarrying.Location = new System.Drawing.Point(9, 35);
            this.label_statsCarrying.Name = "label_statsCarrying";
            this.label_statsCarrying.Size = new System.Drawing.Size(93, 17);
            this.label_statsCarrying.TabIndex = 192;
            this.label_statsCarrying.Text = "Remaining PL:";
            // 
            // label_statsAfterStat
            // 
            this.label_statsAfterStat.AutoSize = true;
            this.label_statsAfterStat.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label_statsAfterStat.ForeColor = System.Drawing.Color.DarkGray;
            this.label_statsAfterStat.Location = new System.Drawing.Point(117, 64);
            this.label_statsAfterStat.Name = "label_statsAfterStat";
            this.label_statsAfterStat.Size = new System.Drawing.Size(89, 17);
            this.label_statsAfterStat.TabIndex = 189;
            this.label_statsAfterStat.Text = "140,000 (1.40)";
            // 
            // label_statsAfter
            // 
            this.label_statsAfter.AutoSize = true;
            this.label_statsAfter.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_statsAfter.ForeColor = System.Drawing.Color.DarkGray;
            this.label_statsAfter.Location = new System.Drawing.Point(9, 64);
            this.label_statsAfter.Name = "label_statsAfter";
            this.label_statsAfter.Size = new System.Drawing.Size(90, 17);
            this.label_statsAfter.TabIndex = 187;
            this.label_statsAfter.Text = "Reduced Size:";
            // 
            // timer_refreshUI
            // 
            this.timer_refreshUI.Enabled = true;
            this.timer_refreshUI.Interval = 250;
            this.timer_refreshUI.Tick += new System.EventHandler(this.timer_refreshUI_Tick);
            // 
            // header_toolstrip
            // 
            this.header_toolstrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.header_toolstrip.AutoSize = false;
            this.header_toolstrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.header_toolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.header_toolstrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.header_toolstrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.header_toolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.header_toolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.header_button_manageTP,
            this.toolStripSeparator2,
            this.header_label_title,
            this.header_button_exit,
            this.headerNav_toolstripButton_help});
            this.header_toolstrip.Location = new System.Drawing.Point(5, 1);
            this.header_toolstrip.Name = "header_toolstrip";
            this.header_toolstrip.Size = new System.Drawing.Size(515, 43);
            this.header_toolstrip.TabIndex = 1039;
            this.header_toolstrip.Text = "darkToolStrip1";
            // 
            // header_button_manageTP
            // 
            this.header_button_manageTP.AutoSize = false;
            this.header_button_manageTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.header_button_manageTP.Checked = true;
            this.header_button_manageTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.header_button_manageTP.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            this.header_button_manageTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.header_button_manageTP.Image = ((System.Drawing.Image)(resources.GetObject("header_button_manageTP.Image")));
            this.header_button_manageTP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.header_button_manageTP.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.header_button_manageTP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.header_button_manageTP.Name = "header_button_manageTP";
            this.header_button_manageTP.Padding = new System.Windows.Forms.Padding(5);
            this.header_button_manageTP.Size = new System.Drawing.Size(180, 32);
            this.header_button_manageTP.Text = "Manage TPs and SLs";
            this.header_button_manageTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.header_button_manageTP.Click += new System.EventHandler(this.header_button_manageTP_Click);
            this.header_button_manageTP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.header_button_manageTP_MouseDown);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 43);
            // 
            // header_label_title
            // 
            this.header_label_title.AutoSize = false;
            this.header_label_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.header_label_title.DoubleClickEnabled = true;
            this.header_label_title.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header_label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.header_label_title.Image = ((System.Drawing.Image)(resources.GetObject("header_label_title.Image")));
            this.header_label_title.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.header_label_title.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.header_label_title.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.header_label_title.Name = "header_label_title";
            this.header_label_title.Size = new System.Drawing.Size(180, 32);
            this.header_label_title.Text = "Close or Reduce";
            this.header_label_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.header_label_title.Click += new System.EventHandler(this.header_label_title_Click);
            // 
            // header_button_exit
            // 
            this.header_button_exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.header_button_exit.AutoSize = false;
            this.header_button_exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.header_button_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.header_button_exit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.header_button_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.header_button_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.header_button_exit.Name = "header_button_exit";
            this.header_button_exit.Size = new System.Drawing.Size(40, 30);
            this.header_button_exit.Text = "Cancel";
            this.header_button_exit.Click += new System.EventHandler(this.header_button_exit_Click_1);
            this.header_button_exit.MouseEnter += new System.EventHandler(this.header_button_exit_MouseEnter_1);
            this.header_button_exit.MouseLeave += new System.EventHandler(this.header_button_exit_MouseLeave_1);
            // 
            // headerNav_toolstripButton_help
            // 
            this.headerNav_toolstripButton_help.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.headerNav_toolstripButton_help.AutoSize = false;
            this.headerNav_toolstripButton_help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.headerNav_toolstripButton_help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.headerNav_toolstripButton_help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.headerNav_toolstripButton_help.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.headerNav_toolstripButton_help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.headerNav_toolstripButton_help.Name = "headerNav_toolstripButton_help";
            this.headerNav_toolstripButton_help.Size = new System.Drawing.Size(32, 32);
            this.headerNav_toolstripButton_help.Text = "Help";
            this.headerNav_toolstripButton_help.Click += new System.EventHandler(this.headerNav_toolstripButton_help_Click_1);
            // 
            // checkbox_orders_PairPricePips
            // 
            this.checkbox_orders_PairPricePips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkbox_orders_PairPricePips.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_orders_PairPricePips.Location = new System.Drawing.Point(745, 201);
            this.checkbox_orders_PairPricePips.Name = "checkbox_orders_PairPricePips";
            this.checkbox_orders_PairPricePips.Size = new System.Drawing.Size(50, 26);
            this.checkbox_orders_PairPricePips.TabIndex = 1043;
            this.checkbox_orders_PairPricePips.Text = "Pips";
            // 
            // checkbox_orders_PairPrice
            // 
            this.checkbox_orders_PairPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkbox_orders_PairPrice.Checked = true;
            this.checkbox_orders_PairPrice.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkbox_orders_PairPrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_orders_PairPrice.Location = new System.Drawing.Point(588, 201);
            this.checkbox_orders_PairPrice.Name = "checkbox_orders_PairPrice";
            this.checkbox_orders_PairPrice.Size = new System.Drawing.Size(60, 26);
            this.checkbox_orders_PairPrice.TabIndex = 1042;
            this.checkbox_orders_PairPrice.Text = "Price";
            // 
            // numeric_orders_PairPrice
            // 
            this.numeric_orders_PairPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numeric_orders_PairPrice.DecimalPlaces = 5;
            this.numeric_orders_PairPrice.Enabled = false;
            this.numeric_orders_PairPrice.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.numeric_orders_PairPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numeric_orders_PairPrice.Location = new System.Drawing.Point(656, 201);
            this.numeric_orders_PairPrice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numeric_orders_PairPrice.Name = "numeric_orders_PairPrice";
            this.numeric_orders_PairPrice.ReadOnly = true;
            this.numeric_orders_PairPrice.Size = new System.Drawing.Size(88, 27);
            this.numeric_orders_PairPrice.TabIndex = 1041;
            // 
            // numeric_orders_PairPricePips
            // 
            this.numeric_orders_PairPricePips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numeric_orders_PairPricePips.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.numeric_orders_PairPricePips.Location = new System.Drawing.Point(803, 201);
            this.numeric_orders_PairPricePips.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numeric_orders_PairPricePips.Name = "numeric_orders_PairPricePips";
            this.numeric_orders_PairPricePips.Size = new System.Drawing.Size(52, 27);
            this.numeric_orders_PairPricePips.TabIndex = 1040;
            this.numeric_orders_PairPricePips.Visible = false;
            // 
            // checkbox_closeAfterReduce
            // 
            this.checkbox_closeAfterReduce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkbox_closeAfterReduce.AutoSize = true;
            this.checkbox_closeAfterReduce.Checked = true;
            this.checkbox_closeAfterReduce.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_closeAfterReduce.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkbox_closeAfterReduce.Location = new System.Drawing.Point(152, 372);
            this.checkbox_closeAfterReduce.Name = "checkbox_closeAfterReduce";
            this.checkbox_closeAfterReduce.Size = new System.Drawing.Size(123, 19);
            this.checkbox_closeAfterReduce.TabIndex = 1044;
            this.checkbox_closeAfterReduce.Text = "Hide window after";
            this.checkbox_closeAfterReduce.CheckedChanged += new System.EventHandler(this.checkbox_closeAfterReduce_CheckedChanged);
            // 
            // dialog_TPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_closeWindow;
            this.ClientSize = new System.Drawing.Size(525, 429);
            this.Controls.Add(this.checkbox_closeAfterReduce);
            this.Controls.Add(this.checkbox_orders_PairPricePips);
            this.Controls.Add(this.checkbox_orders_PairPrice);
            this.Controls.Add(this.numeric_orders_PairPrice);
            this.Controls.Add(this.numeric_orders_PairPricePips);
            this.Controls.Add(this.header_toolstrip);
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.picturebox__ordersFirstFlag48);
            this.Controls.Add(this.darkLabel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.button_closeWindow);
            this.FlatBorder = true;
            this.FlatBorderColor = System.Drawing.Color.SaddleBrown;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "dialog_TPS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Manage Origins";
            this.Activated += new System.EventHandler(this.FormActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOnClosing);
            this.Load += new System.EventHandler(this.FormLoad);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dialog_register_MouseMove);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel_orders_trailing.ResumeLayout(false);
            this.panel_orders_trailing.PerformLayout();
            this.tp_toolstrip_trailing.ResumeLayout(false);
            this.tp_toolstrip_trailing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_trailingStop)).EndInit();
            this.panel_orders_SL.ResumeLayout(false);
            this.tp_toolstrip_stopLoss.ResumeLayout(false);
            this.tp_toolstrip_stopLoss.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_SLPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_SLPricePips)).EndInit();
            this.panel_orders_TP.ResumeLayout(false);
            this.tp_toolstrip_takeProfit.ResumeLayout(false);
            this.tp_toolstrip_takeProfit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_TPPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_TPPricePips)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox__ordersFirstFlag48)).EndInit();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            this.toolstrip_expandBar.ResumeLayout(false);
            this.toolstrip_expandBar.PerformLayout();
            this.header_toolstrip.ResumeLayout(false);
            this.header_toolstrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_PairPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_orders_PairPricePips)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private go.ui.Controls.GoButton button_closeWindow;
        private go.ui.Controls.GoButton button_Apply;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel_orders_SL;
        private go.ui.Controls.DarkNumericUpDown numeric_orders_SLPrice;
        private go.ui.Controls.DarkNumericUpDown numeric_orders_SLPricePips;
        private System.Windows.Forms.Panel panel_orders_TP;
        /// <summary>
        /// Designer range 0 to 10000 at five places. The link handlers clamp to this range before
        /// assigning.
        /// </summary>
        private go.ui.Controls.DarkNumericUpDown numeric_orders_TPPrice;
        private go.ui.Controls.DarkNumericUpDown numeric_orders_TPPricePips;
        /// <summary>
        /// Header text. It shows the pair name, or a caution message when the selected orders
        /// differ.
        /// </summary>
        private go.ui.Controls.DarkLabel darkLabel1;
        /// <summary>
        /// Shows the merged pair flags or the caution icon, and also starts a window drag on left
        /// mouse-down.
        /// </summary>
        private System.Windows.Forms.PictureBox picturebox__ordersFirstFlag48;
        private System.Windows.Forms.Panel panel_header;
        private go.ui.Controls.DarkLabel label_statsCarryingAmount;
        private go.ui.Controls.DarkLabel label_statsCarrying;
        private go.ui.Controls.DarkLabel label_statsAfterStat;
        private go.ui.Controls.DarkLabel label_statsAfter;
        /// <summary>
        /// Its Tick closes the dialog on an empty selection and refreshes the prices and button
        /// states four times a second.
        /// </summary>
        private System.Windows.Forms.Timer timer_refreshUI;
        private go.ui.Controls.DarkLink link_slBreakeven;
        private System.Windows.Forms.Panel panel_orders_trailing;
        private go.ui.Controls.DarkLabel label_trailingStopPips;
        private go.ui.Controls.DarkCheckBox checkbox_orders_TPPrice;
        private go.ui.Controls.DarkCheckBox check_trailingStop;
        private go.ui.Controls.DarkCheckBox checkbox_orders_SLPricePips;
        private go.ui.Controls.DarkCheckBox checkbox_orders_SLPrice;
        private go.ui.Controls.DarkCheckBox checkbox_orders_TPPricePips;
        /// <summary>
        /// One decimal place, range 0 to 10000. Its value is in pips and is converted to a price
        /// distance per order in UpdateTSs.
        /// </summary>
        private go.ui.Controls.DarkNumericUpDown numeric_trailingStop;
        private go.ui.Controls.DarkToolStrip tp_toolstrip_takeProfit;
        private System.Windows.Forms.ToolStripButton tp_toolstripButton_clearTP;
        private go.ui.Controls.DarkToolStrip tp_toolstrip_stopLoss;
        private System.Windows.Forms.ToolStripButton tp_toolstripButton_clearSL;
        private go.ui.Controls.DarkToolStrip tp_toolstrip_trailing;
        private System.Windows.Forms.ToolStripButton tp_toolstripButton_clearTrailing;
        private System.Windows.Forms.ToolStripButton tp_toolstripButton_applyTP;
        private System.Windows.Forms.ToolStripButton tp_toolstripButton_applySL;
        private go.ui.Controls.DarkToolStrip toolstrip_expandBar;
        /// <summary>
        /// Hidden in the designer. Its text doubles as the expanded or collapsed state that the
        /// toggle handler reads.
        /// </summary>
        private System.Windows.Forms.ToolStripButton statusstrip_showMore;
        private System.Windows.Forms.ToolStripButton tp_toolstripButton_applyTrailing;
        private System.Windows.Forms.ToolStripSeparator toolstrip_separator_tp;
        private System.Windows.Forms.ToolStripSeparator toolstrip_separator_trailing;
        private System.Windows.Forms.ToolStripSeparator toolstrip_separator_sl;
        /// <summary>
        /// A link-style ToolStripLabel whose text holds the live bid. Clicking it parses the text
        /// into the take-profit price field.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel link_currentBid;
        /// <summary>
        /// Hidden in the designer. The refresh tick shows it with the stop value once the single
        /// order has a trailing stop.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel link_trailingPrice;
        /// <summary>
        /// Holds the live ask. Clicking it parses the text into the stop-loss price field.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel link_currentAsk;
        /// <summary>
        /// Status display for execution results and the locked state. Clicking it opens the
        /// activity window.
        /// </summary>
        private System.Windows.Forms.ToolStripButton statusstrip_statusList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Shows the number of affected orders, filled once from the selection count at load.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel label_statsRealized;
        private go.ui.Controls.DarkToolStrip header_toolstrip;
        private System.Windows.Forms.ToolStripButton header_label_title;
        private System.Windows.Forms.ToolStripButton header_button_manageTP;
        private System.Windows.Forms.ToolStripButton header_button_exit;
        private System.Windows.Forms.ToolStripButton headerNav_toolstripButton_help;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Shows a recognised hotkey combination while it is held, and is hidden again on any key
        /// release.
        /// </summary>
        private System.Windows.Forms.ToolStripButton statusstrip_showHotkey;
        private go.ui.Controls.DarkCheckBox checkbox_orders_PairPricePips;
        private go.ui.Controls.DarkCheckBox checkbox_orders_PairPrice;
        /// <summary>
        /// Read-only and disabled, placed outside the client width. It takes the pair's precision
        /// and is passed to the price refresh helpers.
        /// </summary>
        private go.ui.Controls.DarkNumericUpDown numeric_orders_PairPrice;
        private go.ui.Controls.DarkNumericUpDown numeric_orders_PairPricePips;
        /// <summary>
        /// Checked in the designer. SetupPreferences then applies the stored value, and OmniExecute
        /// reads it after each send.
        /// </summary>
        private go.ui.Controls.DarkCheckBox checkbox_closeAfterReduce;

        #endregion
    }
}
