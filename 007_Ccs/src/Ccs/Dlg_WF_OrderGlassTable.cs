using System;
using System.Drawing;
using System.Windows.Forms;
using Presentation.StaticConstruction;

namespace Ccs
{
    /// <summary>
    /// The window of a glass table line of an order: the article, its quantities and prices, and the
    /// quantity to order that the user may change (as the fixed glazing window does). Ok gives Yes,
    /// as the other order article windows do.
    /// </summary>
    public class Dlg_WF_OrderGlassTable : Form, IDlg_WF_OrderArticle
    {
        private readonly HN_OrderGlassTable m_pOrderArticle;
        private readonly HN_OrderArticleList m_pOrderArticleList;
        private readonly bool m_bNewArticle;
        private readonly TextBox TXT_Code = new TextBox { ReadOnly = true };
        private readonly TextBox TXT_Description = new TextBox { ReadOnly = true };
        private readonly TextBox TXT_QuantCalc = new TextBox { ReadOnly = true };
        private readonly TextBox TXT_QuantToOrder = new TextBox();
        private readonly TextBox TXT_PricePerUnit = new TextBox { ReadOnly = true };
        private readonly TextBox TXT_PriceTotal = new TextBox { ReadOnly = true };
        private readonly Button BT_Ok = new Button { DialogResult = DialogResult.Yes };
        private readonly Button BT_Cancel = new Button { DialogResult = DialogResult.Cancel };

        public Dlg_WF_OrderGlassTable(HN_Manager aManager, HN_OrderGlassTable aArticle, HN_OrderArticleList aArticleList, bool aNewArticle)
        {
            m_pOrderArticle = aArticle ?? (HN_OrderGlassTable)HN_OrderArticle.CreateNew(CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE, aArticleList, aManager);
            m_pOrderArticleList = aArticleList;
            m_bNewArticle = aNewArticle;
            InitializeComponent();
        }

        public virtual HN_OrderArticle GetNewArticle()
        {
            return m_pOrderArticle;
        }

        private void InitializeComponent()
        {
            HN_Translation trans = new HN_Translation("WF_ORDGLTA");
            HN_Translation buttons = new HN_Translation("BUTT_TXT");
            Text = trans.Get(0, "__Order Glass Table");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 250);
            string[] labels = { trans.Get(1, "__Code"), trans.Get(2, "__Description"), trans.Get(3, "__Calculated Quantity"),
                                trans.Get(4, "__Quantity To Order"), trans.Get(5, "__Per Unit Price"), trans.Get(6, "__Total Price") };
            TextBox[] boxes = { TXT_Code, TXT_Description, TXT_QuantCalc, TXT_QuantToOrder, TXT_PricePerUnit, TXT_PriceTotal };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                boxes[i].Location = new Point(170, 12 + i * 30);
                boxes[i].Width = 195;
                Controls.Add(boxes[i]);
            }
            BT_Ok.Text = buttons.Get(1, "__Ok");
            BT_Cancel.Text = buttons.Get(2, "__Cancel");
            BT_Ok.Location = new Point(200, 212);
            BT_Cancel.Location = new Point(290, 212);
            Controls.Add(BT_Ok);
            Controls.Add(BT_Cancel);
            CancelButton = BT_Cancel;
            trans.Dispose();
            buttons.Dispose();
            Load += Dlg_WF_OrderGlassTable_Load;
            TXT_QuantToOrder.Validated += TXT_QuantToOrder_Validated;
        }

        private void Dlg_WF_OrderGlassTable_Load(object sender, EventArgs e)
        {
            if (m_pOrderArticle == null)
                return;
            TXT_Code.Text = m_pOrderArticle.Code;
            TXT_Description.Text = m_pOrderArticle.Description;
            UpdCtrls(true);
        }

        private void UpdCtrls(bool a_bUpdQuantToOrder)
        {
            TXT_QuantCalc.Text = m_pOrderArticle.QuantCalc;
            if (a_bUpdQuantToOrder)
                TXT_QuantToOrder.Text = m_pOrderArticle.QuantToOrder;
            TXT_PricePerUnit.Text = m_pOrderArticle.PricePerUnit;
            TXT_PriceTotal.Text = m_pOrderArticle.PriceTotal;
        }

        /// <summary>A quantity typed in goes to the line, marked modified when it differs from the calculated one.</summary>
        private unsafe void TXT_QuantToOrder_Validated(object sender, EventArgs e)
        {
            if (m_pOrderArticle?.Item == null || !double.TryParse(TXT_QuantToOrder.Text, out double quantity))
            {
                UpdCtrls(true);
                return;
            }
            if (quantity == Module1.pti(m_pOrderArticle.Item))
                return;
            m_pOrderArticle.IsModifiedQuantToOrder = quantity != Module1.pth(m_pOrderArticle.Item) ? 1 : 0;
            Module1.ptg(m_pOrderArticle.Item, quantity, 1);
            UpdCtrls(false);
        }
    }
}
