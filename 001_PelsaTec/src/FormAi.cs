using System.Collections.ObjectModel;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec
{
    // The AI toolkit window (issue 11 writes its body).
    public class FormAi : go.ui.Forms.DarkForm
    {
        public FormAi(ObservableCollection<OrderDetail> list)
        {
        }
    }
}
