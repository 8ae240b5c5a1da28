namespace Ccs
{
    // The window of the optimisation criteria of an order's pack units, as the order module opens
    // it: both criteria start at their price defaults.
    public partial class Dlg_WF_OrderPaOptimParamSelect
    {
        public Dlg_WF_OrderPaOptimParamSelect(HN_Manager aManager)
        {
            Init();
            InitializeComponent();
        }
    }
}
