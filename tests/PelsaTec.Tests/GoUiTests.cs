/*
 * Builds a DarkNumericUpDown with a $ prefix and a units suffix and checks the shown text. It
 * checks that a fully decorated typed string reads back as the plain value 2000.25. It also checks
 * that changing the suffix redraws the text around the same number.
 */
using go.ui.Controls;
using Xunit;

namespace PelsaTec.Tests
{
    // The order terminal's volume field shows its unit around the number and must read back the number alone.
    public class GoUiTests
    {
        [Fact]
        public void NumericBoxShowsPrefixAndSuffixAndReadsTheNumberBack()
        {
            var (shown, typed, lots) = Ui.Run(() =>
            {
                using (var box = new DarkNumericUpDown { Maximum = 1000000, DecimalPlaces = 2, ThousandsSeparator = true, PrefixSymbol = "$", SuffixSymbol = " units" })
                {
                    box.Value = 1234.5m;
                    string text = box.Text;
                    box.Text = "$2,000.25 units";
                    decimal value = box.Value;
                    box.SuffixSymbol = " lots";
                    return (text, value, box.Text);
                }
            });
            Assert.Equal("$1,234.50 units", shown);
            Assert.Equal(2000.25m, typed);
            Assert.Equal("$2,000.25 lots", lots);
        }
    }
}
