/*
 * Builds a small modal form in code for choosing how much to reduce the selected trades. The
 * constructor preloads the radios and the unit field from the incoming OrderAction. ButtonOk_Click
 * reads the checked choice, checks it, and writes it into ReduceAction's properties. The caller
 * reads ReduceAction and Intent after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using PelsaTec.Helpers.Forms;
using PelsaTec.Languages;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;

using go.ui.Controls;
using go.ui.Forms;

namespace PelsaTec
{
    /// <summary>
    /// Asks how much to reduce the selected trades by: a percent (25/50/75/100) or a number of
    /// units. OK writes the choice into ReduceAction (100% becomes Close) and sets Intent to Ok;
    /// the TP/SL button sets Intent to SwitchToTPSL. Closing any other way leaves Intent None.
    /// </summary>
    public class DialogReduce : DarkForm
    {
        public OrderAction ReduceAction { get; set; }
        public DialogResultIntent Intent { get; set; }

        /// <summary>
        /// One radio per percent choice, in display order; ButtonOk_Click scans them to find the
        /// checked one.
        /// </summary>
        readonly List<DarkRadioButton> percentButtons = new List<DarkRadioButton>();
        readonly DarkRadioButton radioUnits = new DarkRadioButton();
        readonly DarkNumericUpDown numericUnits = new DarkNumericUpDown();

        /// <summary>
        /// orders is used only for its Count in the header label; orderAction supplies the initial
        /// selection and becomes ReduceAction, whose properties OK overwrites.
        /// </summary>
        public DialogReduce(ObservableCollection<OrderDetail> orders, OrderAction orderAction)
        {
            ReduceAction = orderAction;
            var lang = MyLanguage.CurrentLanguage;
            Text = lang.WindowHome.CloseOrReduce;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 200);

            string count = template(orders.Count, lang.GeneralAppLabels.SelectedNumberofTrade, lang.GeneralAppLabels.SelectedNumberofTrades);
            Controls.Add(new DarkLabel { Text = count, Location = new Point(12, 12), AutoSize = true });

            // Buttons sit 75 px apart starting at x = 12, so the four land at 12, 87, 162 and 237.
            int x = 12;
            foreach (int percent in new[] { 25, 50, 75, 100 })
            {
                // Tag is boxed as decimal so the (decimal) unboxing in ButtonOk_Click succeeds; a
                // boxed int would make that cast throw.
                var radio = new DarkRadioButton { Text = percent + "%", Tag = (decimal)percent, Location = new Point(x, 40), Size = new Size(70, 24) };
                // A percent is preselected only when no unit amount is set and the stored percent
                // is exactly one of the four. For example, PercentReduction 50 with
                // VolumeReduction 0 checks 50%, and any other percent leaves none checked.
                radio.Checked = orderAction.VolumeReduction == 0 && orderAction.PercentReduction == percent;
                percentButtons.Add(radio);
                Controls.Add(radio);
                x += 75;
            }

            radioUnits.Text = lang.GeneralMarketLabels.Units;
            radioUnits.SetBounds(12, 76, 95, 24);
            radioUnits.Checked = orderAction.VolumeReduction > 0;
            numericUnits.SetBounds(110, 76, 130, 23);
            numericUnits.Maximum = 1000000000m;
            // Clamped because assigning a Value above Maximum throws. The ValueChanged handler is
            // attached afterwards, so this initial load does not force the units radio on.
            numericUnits.Value = Math.Min(orderAction.VolumeReduction, numericUnits.Maximum);
            // Typing or spinning a unit amount switches to units mode; because all radios share
            // the form as parent, that unchecks every percent radio.
            numericUnits.ValueChanged += (s, e) => radioUnits.Checked = true;
            Controls.Add(radioUnits);
            Controls.Add(numericUnits);

            var buttonTPSL = new DarkButton { Text = lang.WindowManageTPSL.ManageTPSLHeader, Location = new Point(12, 150), Size = new Size(120, 30) };
            var buttonCancel = new DarkButton { Text = lang.GeneralAppLabels.Cancel, Location = new Point(140, 150), Size = new Size(85, 30) };
            var buttonOk = new DarkButton { Text = lang.GeneralMarketLabels.Reduce, Location = new Point(233, 150), Size = new Size(85, 30) };
            buttonTPSL.Click += (s, e) => { Intent = DialogResultIntent.SwitchToTPSL; Close(); };
            buttonCancel.Click += (s, e) => { Intent = DialogResultIntent.Cancel; Close(); };
            buttonOk.Click += ButtonOk_Click;
            Controls.Add(buttonTPSL);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            // Enter runs the OK handler, and Esc clicks Cancel, which records Intent.Cancel.
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Chooses the singular text only for a count of exactly 1 and fills its count token; for
        /// example, 3 trades uses the plural text with count "3".
        /// </summary>
        static string template(int count, string one, string many)
        {
            return LanguageManager.ReplaceTokens(count == 1 ? one : many, new Dictionary<string, string> { { "count", count.ToString() } });
        }

        void ButtonOk_Click(object sender, EventArgs e)
        {
            // Only one radio can be checked, so at most one of percent and units ends up non-zero.
            decimal percent = 0, units = 0;
            foreach (var radio in percentButtons)
                if (radio.Checked) percent = (decimal)radio.Tag;
            if (radioUnits.Checked) units = numericUnits.Value;

            // Blocks OK when nothing is chosen or when units is chosen with a value of 0; the form
            // stays open for another try.
            if (percent == 0 && units <= 0)
            {
                DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowReduce.MustChooseReductionAmount, MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidSelection);
                return;
            }

            // Both amounts are written every time: the action may be a menu tag reused by later clicks.
            ReduceAction.Activity = percent == 100 ? OrderActionEnums.Activity.Close : OrderActionEnums.Activity.Reduce;
            // Worked cases: 100% gives Close with PercentReduction 100 and VolumeReduction 0,
            // while 500 units gives Reduce with PercentReduction 0 and VolumeReduction 500.
            ReduceAction.PercentReduction = percent;
            ReduceAction.VolumeReduction = units;
            Intent = DialogResultIntent.Ok;
            // Only this path sets DialogResult.OK; TP/SL and Cancel just close, so Intent is what
            // tells those two apart.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
