/*
 * Shows one fixed-glazing order line in a modal dialog and lets the user edit only its quantity to
 * order. The other fields are disabled text boxes filled from m_pOrderFixedGlazing. UpdCtrls
 * copies its quantity and price strings into the form. UpdCtrlsWithGeomShapeType and
 * UpdCtrlsWithType turn enum values read through Module1 into translated text and a shape icon.
 * Editing TXT_QuantToOrder writes the new quantity back through Module1 and then calls UpdCtrls
 * again, so the displayed prices follow each edit.
 */
#pragma warning disable 108

namespace Velranex {
    using Presentation.StaticConstruction;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using MelneRen;
    using Kernel.dotnet.Translation;
using Ccs;

    public partial class Dlg_WF_OrderFixedGlazing : Form {
        #region Attributes

        // Other members
        private HN_OrderFixedGlazing m_pOrderFixedGlazing;
        /// <summary>
        /// m_pOrderFixedGlazing is the single source for every value shown and the target of
        /// quantity edits; m_Manager provides the IconList22x20 images used for the shape icon.
        /// </summary>
        private HN_OrderArticleList m_pOrderArticleList;
        private int m_bIsOrderAlreadyProcessed;
        private unsafe H_OrderFixedGlazing* m_pOriginalArticleCopy;
        private HN_Manager m_Manager;
        private Dlg_WU_DrawView m_DrawView;

        #endregion Attributes

        #region Private functions

        /// <summary>
        /// Called only from Dispose(true). It disposes the designer container if one was created,
        /// then calls upv.
        /// </summary>
        private void DisposeManagedResources() {
            Container container = components;
            if (container != null) {
                ((IDisposable)container).Dispose();
            }

            upv();
        }

        /// <summary>
        /// A nonzero a_bUpdQuantToOrder also rewrites TXT_QuantToOrder. The quantity handler passes
        /// 0 so it doesn't overwrite the box being typed in, which would raise TextChanged again.
        /// </summary>
        private unsafe void UpdCtrls(int a_bUpdQuantToOrder) {
            TXT_QuantCalc.Text = m_pOrderFixedGlazing.QuantCalc;
            if (a_bUpdQuantToOrder != 0) {
                TXT_QuantToOrder.Text = m_pOrderFixedGlazing.QuantToOrder;
            }

            // The marker icon next to the quantity is visible only while the item's
            // modified-quantity flag is nonzero.
            bool a = m_pOrderFixedGlazing.IsModifiedQuantToOrder != 0;
            PB_MODIF_QUANT_TO_ORDER.Visible = a;

            TXT_PricePerUnit.Text = m_pOrderFixedGlazing.PricePerUnit;
            TXT_PriceTotal.Text = m_pOrderFixedGlazing.PriceTotal;
            TXT_PriceTotalDiscount.Text = m_pOrderFixedGlazing.PriceTotalDiscount;
            TXT_PaintedFace.Text = m_pOrderFixedGlazing.PaintedFaces;
            // Keeps the form reachable until all control updates above have finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Texts come from the "WF_ORDGLAZ" translation table (ids 10–13), with the literal as
        /// fallback. The icon index depends on comparing Module1.ptn with Module1.ptm. For a
        /// triangle, ptn greater than ptm gives icon 64; otherwise, including equal values, it
        /// gives 65. Irregular, undefined and unknown shapes hide the icon. An unknown shape also
        /// leaves the previous text in place.
        /// </summary>
        private unsafe void UpdCtrlsWithGeomShapeType() {
            HN_Translation tr = new HN_Translation("WF_ORDGLAZ");
            switch (Module1.pto(m_pOrderFixedGlazing.Item)) {
                case GEOM_SHAPE_TYPE_T.RECTANGULAR_TYPE:
                    TXT_GeomShapeType.Text = tr.Get(10, "__Rectangle");
                    PB_GEOM_FORM.Image = m_Manager.IconList22x20[63];
                    PB_GEOM_FORM.Visible = true;
                    break;
                case GEOM_SHAPE_TYPE_T.TRIANGULAR_TYPE:
                    TXT_GeomShapeType.Text = tr.Get(11, "__Triangle");
                    if (Module1.ptn(m_pOrderFixedGlazing.Item) > Module1.ptm(m_pOrderFixedGlazing.Item)) {
                        PB_GEOM_FORM.Image = m_Manager.IconList22x20[64];
                    } else {
                        PB_GEOM_FORM.Image = m_Manager.IconList22x20[65];
                    }

                    PB_GEOM_FORM.Visible = true;
                    break;
                case GEOM_SHAPE_TYPE_T.TRAPEZE_TYPE:
                    TXT_GeomShapeType.Text = tr.Get(12, "__Trapeze");
                    if (Module1.ptn(m_pOrderFixedGlazing.Item) > Module1.ptm(m_pOrderFixedGlazing.Item)) {
                        PB_GEOM_FORM.Image = m_Manager.IconList22x20[66];
                    } else {
                        PB_GEOM_FORM.Image = m_Manager.IconList22x20[67];
                    }

                    PB_GEOM_FORM.Visible = true;
                    break;
                case GEOM_SHAPE_TYPE_T.IRREGULAR_TYPE:
                    TXT_GeomShapeType.Text = tr.Get(13, "__Irregular");
                    PB_GEOM_FORM.Visible = false;
                    break;
                case GEOM_SHAPE_TYPE_T.UNDEFINED_TYPE:
                    TXT_GeomShapeType.Text = "";
                    PB_GEOM_FORM.Visible = false;
                    break;
                default:
                    PB_GEOM_FORM.Visible = false;
                    break;
            }

            (tr as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// GLASS and UNDEFINED fall back to the current LBL_Type caption when no translation
        /// exists. An unrecognised type leaves TXT_Type unchanged.
        /// </summary>
        private unsafe void UpdCtrlsWithType() {
            HN_Translation tr = new HN_Translation("WF_ORDGLAZ");
            switch (Module1.ozo(m_pOrderFixedGlazing.Item)) {
                case FixedGlazingType.GLASS:
                    TXT_Type.Text = tr.Get(4, LBL_Type.Text);
                    break;
                case FixedGlazingType.METAL_SHEET:
                    TXT_Type.Text = tr.Get(26, "__Metal Sheet");
                    break;
                case FixedGlazingType.UNDEFINED:
                    TXT_Type.Text = tr.Get(5, LBL_Type.Text);
                    break;
                default:
                    break;
            }

            (tr as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion Private functions

        /// <summary>
        /// If the typed value already equals Module1.pti, nothing is written. Otherwise the
        /// modified flag is set by comparing against Module1.pth: if pth gives 10, typing 12 sets
        /// it to 1 and typing 10 again sets it back to 0. The value is then stored with ptg and
        /// prices are refreshed without touching this box.
        /// </summary>
        private unsafe void TXT_QuantToOrder_TextChanged(object sender, EventArgs e) {
            double nNewValue = TXT_QuantToOrder.GetNumericValue();

            if (nNewValue == Module1.pti(m_pOrderFixedGlazing.Item)) {
                GC.KeepAlive(this);
                return;
            }

            m_pOrderFixedGlazing.IsModifiedQuantToOrder = nNewValue != Module1.pth(m_pOrderFixedGlazing.Item) ? 1 : 0;
            Module1.ptg(m_pOrderFixedGlazing.Item, nNewValue, 1);
            UpdCtrls(0);
        }

        /// <summary>
        /// Re-centres the dialog after every resize.
        /// </summary>
        private void Dlg_WF_OrderFixedGlazing_SizeChanged(object sender, EventArgs e) {
            CenterToScreen();
        }

        /// <summary>
        /// Designer layout. TXT_QuantToOrder gets its initial "1" before its TextChanged handler is
        /// attached, so that assignment doesn't run the handler. BT_Ok closes the dialog with
        /// DialogResult.Yes, not OK.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_OrderFixedGlazing));
            this.PNL_Receptor = new System.Windows.Forms.Panel();
            this.GroupBox_GeorgianBar = new System.Windows.Forms.GroupBox();
            this.GRP_General = new System.Windows.Forms.GroupBox();
            this.P_metalSheetPart = new System.Windows.Forms.Panel();
            this.TXT_MetalSheetId = new System.Windows.Forms.TextBox();
            this.LBL_MetalSheetId = new System.Windows.Forms.Label();
            this.TXT_SurfaceFinish = new System.Windows.Forms.TextBox();
            this.LBL_SurfaceFinish = new System.Windows.Forms.Label();
            this.Label_GeorgianBarColorDisplay = new System.Windows.Forms.Label();
            this.Label_GeorgianBarColor = new System.Windows.Forms.Label();
            this.TXT_PaintedFace = new System.Windows.Forms.TextBox();
            this.LBL_PaintedFaces = new System.Windows.Forms.Label();
            this.LBL_JobNumber = new System.Windows.Forms.Label();
            this.TXT_JobNumber = new System.Windows.Forms.TextBox();
            this.LBL_ItemNumber = new System.Windows.Forms.Label();
            this.TXT_ItemNumber = new System.Windows.Forms.TextBox();
            this.PB_GEOM_FORM = new System.Windows.Forms.PictureBox();
            this.PB_MODIF_QUANT_TO_ORDER = new System.Windows.Forms.PictureBox();
            this.LBL_Lettering = new System.Windows.Forms.Label();
            this.TXT_Lettering = new System.Windows.Forms.TextBox();
            this.LBL_Description = new System.Windows.Forms.Label();
            this.TXT_Description = new System.Windows.Forms.TextBox();
            this.TXT_GeomShapeType = new System.Windows.Forms.TextBox();
            this.LBL_GeomShapeType = new System.Windows.Forms.Label();
            this.TXT_Height2 = new System.Windows.Forms.TextBox();
            this.LBL_Height2 = new System.Windows.Forms.Label();
            this.TXT_Height1 = new System.Windows.Forms.TextBox();
            this.LBL_Height1 = new System.Windows.Forms.Label();
            this.TXT_Width = new System.Windows.Forms.TextBox();
            this.LBL_Width = new System.Windows.Forms.Label();
            this.TXT_PricePerUnit = new System.Windows.Forms.TextBox();
            this.LBL_PricePerUnit = new System.Windows.Forms.Label();
            this.TXT_QuantToOrder = new MelneRen.CcsNumericTextBox();
            this.LBL_QuantToOrder = new System.Windows.Forms.Label();
            this.TXT_PriceTotalDiscount = new System.Windows.Forms.TextBox();
            this.LBL_PriceTotalDiscount = new System.Windows.Forms.Label();
            this.TXT_PriceTotal = new System.Windows.Forms.TextBox();
            this.LBL_PriceTotal = new System.Windows.Forms.Label();
            this.TXT_QuantCalc = new System.Windows.Forms.TextBox();
            this.LBL_QuantCalc = new System.Windows.Forms.Label();
            this.LBL_Type = new System.Windows.Forms.Label();
            this.TXT_Type = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.P_fixedGlazingPart = new System.Windows.Forms.Panel();
            this.PNL_Receptor.SuspendLayout();
            this.GRP_General.SuspendLayout();
            this.P_metalSheetPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GEOM_FORM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.P_fixedGlazingPart.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Receptor
            // 
            this.PNL_Receptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_Receptor.Controls.Add(this.GroupBox_GeorgianBar);
            this.PNL_Receptor.Controls.Add(this.GRP_General);
            this.PNL_Receptor.Controls.Add(this.panel1);
            this.PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Receptor.Location = new System.Drawing.Point(0, 0);
            this.PNL_Receptor.Name = "PNL_Receptor";
            this.PNL_Receptor.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PNL_Receptor.Size = new System.Drawing.Size(857, 497);
            this.PNL_Receptor.TabIndex = 0;
            // 
            // GroupBox_GeorgianBar
            // 
            this.GroupBox_GeorgianBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.GroupBox_GeorgianBar.Location = new System.Drawing.Point(420, 0);
            this.GroupBox_GeorgianBar.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.GroupBox_GeorgianBar.MinimumSize = new System.Drawing.Size(400, 300);
            this.GroupBox_GeorgianBar.Name = "GroupBox_GeorgianBar";
            this.GroupBox_GeorgianBar.Size = new System.Drawing.Size(435, 462);
            this.GroupBox_GeorgianBar.TabIndex = 138;
            this.GroupBox_GeorgianBar.TabStop = false;
            this.GroupBox_GeorgianBar.Text = "__Georgian Bar";
            // 
            // GRP_General
            // 
            this.GRP_General.Controls.Add(this.P_metalSheetPart);
            this.GRP_General.Controls.Add(this.P_fixedGlazingPart);
            this.GRP_General.Controls.Add(this.LBL_Type);
            this.GRP_General.Controls.Add(this.TXT_Type);
            this.GRP_General.Controls.Add(this.LBL_Description);
            this.GRP_General.Controls.Add(this.TXT_Description);
            this.GRP_General.Dock = System.Windows.Forms.DockStyle.Left;
            this.GRP_General.Location = new System.Drawing.Point(2, 0);
            this.GRP_General.Name = "GRP_General";
            this.GRP_General.Size = new System.Drawing.Size(416, 462);
            this.GRP_General.TabIndex = 0;
            this.GRP_General.TabStop = false;
            this.GRP_General.Text = "__Fixed Glazing";
            // 
            // P_metalSheetPart
            // 
            this.P_metalSheetPart.Controls.Add(this.TXT_MetalSheetId);
            this.P_metalSheetPart.Controls.Add(this.LBL_MetalSheetId);
            this.P_metalSheetPart.Controls.Add(this.TXT_SurfaceFinish);
            this.P_metalSheetPart.Controls.Add(this.LBL_SurfaceFinish);
            this.P_metalSheetPart.Location = new System.Drawing.Point(10, 71);
            this.P_metalSheetPart.Name = "P_metalSheetPart";
            this.P_metalSheetPart.Size = new System.Drawing.Size(398, 46);
            this.P_metalSheetPart.TabIndex = 0;
            // 
            // TXT_MetalSheetId
            // 
            this.TXT_MetalSheetId.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_MetalSheetId.Enabled = false;
            this.TXT_MetalSheetId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_MetalSheetId.Location = new System.Drawing.Point(183, 1);
            this.TXT_MetalSheetId.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_MetalSheetId.Name = "TXT_MetalSheetId";
            this.TXT_MetalSheetId.Size = new System.Drawing.Size(180, 20);
            this.TXT_MetalSheetId.TabIndex = 142;
            this.TXT_MetalSheetId.WordWrap = false;
            // 
            // LBL_MetalSheetId
            // 
            this.LBL_MetalSheetId.BackColor = System.Drawing.Color.Transparent;
            this.LBL_MetalSheetId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_MetalSheetId.Location = new System.Drawing.Point(4, 4);
            this.LBL_MetalSheetId.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_MetalSheetId.Name = "LBL_MetalSheetId";
            this.LBL_MetalSheetId.Size = new System.Drawing.Size(171, 15);
            this.LBL_MetalSheetId.TabIndex = 141;
            this.LBL_MetalSheetId.Text = "__SAP article id:";
            // 
            // TXT_SurfaceFinish
            // 
            this.TXT_SurfaceFinish.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SurfaceFinish.Enabled = false;
            this.TXT_SurfaceFinish.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_SurfaceFinish.Location = new System.Drawing.Point(183, 25);
            this.TXT_SurfaceFinish.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_SurfaceFinish.Name = "TXT_SurfaceFinish";
            this.TXT_SurfaceFinish.Size = new System.Drawing.Size(180, 20);
            this.TXT_SurfaceFinish.TabIndex = 140;
            this.TXT_SurfaceFinish.WordWrap = false;
            // 
            // LBL_SurfaceFinish
            // 
            this.LBL_SurfaceFinish.BackColor = System.Drawing.Color.Transparent;
            this.LBL_SurfaceFinish.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_SurfaceFinish.Location = new System.Drawing.Point(4, 28);
            this.LBL_SurfaceFinish.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_SurfaceFinish.Name = "LBL_SurfaceFinish";
            this.LBL_SurfaceFinish.Size = new System.Drawing.Size(171, 15);
            this.LBL_SurfaceFinish.TabIndex = 139;
            this.LBL_SurfaceFinish.Text = "__Surface Finish:";
            // 
            // Label_GeorgianBarColorDisplay
            // 
            this.Label_GeorgianBarColorDisplay.BackColor = System.Drawing.Color.Silver;
            this.Label_GeorgianBarColorDisplay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Label_GeorgianBarColorDisplay.Location = new System.Drawing.Point(184, 320);
            this.Label_GeorgianBarColorDisplay.MinimumSize = new System.Drawing.Size(0, 15);
            this.Label_GeorgianBarColorDisplay.Name = "Label_GeorgianBarColorDisplay";
            this.Label_GeorgianBarColorDisplay.Size = new System.Drawing.Size(180, 20);
            this.Label_GeorgianBarColorDisplay.TabIndex = 138;
            // 
            // Label_GeorgianBarColor
            // 
            this.Label_GeorgianBarColor.BackColor = System.Drawing.Color.Transparent;
            this.Label_GeorgianBarColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Label_GeorgianBarColor.Location = new System.Drawing.Point(5, 320);
            this.Label_GeorgianBarColor.MinimumSize = new System.Drawing.Size(0, 15);
            this.Label_GeorgianBarColor.Name = "Label_GeorgianBarColor";
            this.Label_GeorgianBarColor.Size = new System.Drawing.Size(171, 15);
            this.Label_GeorgianBarColor.TabIndex = 137;
            this.Label_GeorgianBarColor.Text = "__Georgian bar color:";
            // 
            // TXT_PaintedFace
            // 
            this.TXT_PaintedFace.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PaintedFace.Enabled = false;
            this.TXT_PaintedFace.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PaintedFace.Location = new System.Drawing.Point(183, 222);
            this.TXT_PaintedFace.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PaintedFace.Name = "TXT_PaintedFace";
            this.TXT_PaintedFace.Size = new System.Drawing.Size(180, 20);
            this.TXT_PaintedFace.TabIndex = 26;
            this.TXT_PaintedFace.WordWrap = false;
            // 
            // LBL_PaintedFaces
            // 
            this.LBL_PaintedFaces.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PaintedFaces.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PaintedFaces.Location = new System.Drawing.Point(3, 225);
            this.LBL_PaintedFaces.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PaintedFaces.Name = "LBL_PaintedFaces";
            this.LBL_PaintedFaces.Size = new System.Drawing.Size(176, 15);
            this.LBL_PaintedFaces.TabIndex = 11;
            this.LBL_PaintedFaces.Text = "__Painted Faces:";
            // 
            // LBL_JobNumber
            // 
            this.LBL_JobNumber.BackColor = System.Drawing.Color.Transparent;
            this.LBL_JobNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_JobNumber.Location = new System.Drawing.Point(4, 152);
            this.LBL_JobNumber.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_JobNumber.Name = "LBL_JobNumber";
            this.LBL_JobNumber.Size = new System.Drawing.Size(175, 15);
            this.LBL_JobNumber.TabIndex = 8;
            this.LBL_JobNumber.Text = "__Job number";
            // 
            // TXT_JobNumber
            // 
            this.TXT_JobNumber.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_JobNumber.Enabled = false;
            this.TXT_JobNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_JobNumber.Location = new System.Drawing.Point(183, 149);
            this.TXT_JobNumber.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_JobNumber.Name = "TXT_JobNumber";
            this.TXT_JobNumber.Size = new System.Drawing.Size(180, 20);
            this.TXT_JobNumber.TabIndex = 23;
            this.TXT_JobNumber.WordWrap = false;
            // 
            // LBL_ItemNumber
            // 
            this.LBL_ItemNumber.BackColor = System.Drawing.Color.Transparent;
            this.LBL_ItemNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_ItemNumber.Location = new System.Drawing.Point(4, 126);
            this.LBL_ItemNumber.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_ItemNumber.Name = "LBL_ItemNumber";
            this.LBL_ItemNumber.Size = new System.Drawing.Size(173, 19);
            this.LBL_ItemNumber.TabIndex = 7;
            this.LBL_ItemNumber.Text = "__Item number";
            // 
            // TXT_ItemNumber
            // 
            this.TXT_ItemNumber.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_ItemNumber.Enabled = false;
            this.TXT_ItemNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_ItemNumber.Location = new System.Drawing.Point(183, 123);
            this.TXT_ItemNumber.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_ItemNumber.Name = "TXT_ItemNumber";
            this.TXT_ItemNumber.Size = new System.Drawing.Size(180, 20);
            this.TXT_ItemNumber.TabIndex = 22;
            this.TXT_ItemNumber.WordWrap = false;
            this.TXT_ItemNumber.TextChanged += new System.EventHandler(this.TXT_ItemNumber_TextChanged);
            // 
            // PB_GEOM_FORM
            // 
            this.PB_GEOM_FORM.BackColor = System.Drawing.Color.Transparent;
            this.PB_GEOM_FORM.Image = ((System.Drawing.Image)(resources.GetObject("PB_GEOM_FORM.Image")));
            this.PB_GEOM_FORM.Location = new System.Drawing.Point(370, 73);
            this.PB_GEOM_FORM.Name = "PB_GEOM_FORM";
            this.PB_GEOM_FORM.Size = new System.Drawing.Size(22, 20);
            this.PB_GEOM_FORM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_GEOM_FORM.TabIndex = 135;
            this.PB_GEOM_FORM.TabStop = false;
            this.PB_GEOM_FORM.Visible = false;
            // 
            // PB_MODIF_QUANT_TO_ORDER
            // 
            this.PB_MODIF_QUANT_TO_ORDER.BackColor = System.Drawing.Color.Transparent;
            this.PB_MODIF_QUANT_TO_ORDER.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_QUANT_TO_ORDER.Image")));
            this.PB_MODIF_QUANT_TO_ORDER.Location = new System.Drawing.Point(370, 199);
            this.PB_MODIF_QUANT_TO_ORDER.Name = "PB_MODIF_QUANT_TO_ORDER";
            this.PB_MODIF_QUANT_TO_ORDER.Size = new System.Drawing.Size(22, 20);
            this.PB_MODIF_QUANT_TO_ORDER.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_MODIF_QUANT_TO_ORDER.TabIndex = 134;
            this.PB_MODIF_QUANT_TO_ORDER.TabStop = false;
            this.PB_MODIF_QUANT_TO_ORDER.Visible = false;
            // 
            // LBL_Lettering
            // 
            this.LBL_Lettering.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Lettering.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Lettering.Location = new System.Drawing.Point(3, 100);
            this.LBL_Lettering.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Lettering.Name = "LBL_Lettering";
            this.LBL_Lettering.Size = new System.Drawing.Size(172, 15);
            this.LBL_Lettering.TabIndex = 6;
            this.LBL_Lettering.Text = "__Lettering";
            // 
            // TXT_Lettering
            // 
            this.TXT_Lettering.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Lettering.Enabled = false;
            this.TXT_Lettering.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Lettering.Location = new System.Drawing.Point(183, 97);
            this.TXT_Lettering.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Lettering.Name = "TXT_Lettering";
            this.TXT_Lettering.Size = new System.Drawing.Size(180, 20);
            this.TXT_Lettering.TabIndex = 21;
            this.TXT_Lettering.WordWrap = false;
            // 
            // LBL_Description
            // 
            this.LBL_Description.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Description.Location = new System.Drawing.Point(14, 24);
            this.LBL_Description.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Description.Name = "LBL_Description";
            this.LBL_Description.Size = new System.Drawing.Size(172, 15);
            this.LBL_Description.TabIndex = 0;
            this.LBL_Description.Text = "__Description";
            // 
            // TXT_Description
            // 
            this.TXT_Description.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Description.Enabled = false;
            this.TXT_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Description.Location = new System.Drawing.Point(193, 21);
            this.TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Description.Name = "TXT_Description";
            this.TXT_Description.Size = new System.Drawing.Size(209, 20);
            this.TXT_Description.TabIndex = 15;
            this.TXT_Description.WordWrap = false;
            // 
            // TXT_GeomShapeType
            // 
            this.TXT_GeomShapeType.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_GeomShapeType.Enabled = false;
            this.TXT_GeomShapeType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_GeomShapeType.Location = new System.Drawing.Point(183, 73);
            this.TXT_GeomShapeType.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_GeomShapeType.Name = "TXT_GeomShapeType";
            this.TXT_GeomShapeType.Size = new System.Drawing.Size(180, 20);
            this.TXT_GeomShapeType.TabIndex = 20;
            this.TXT_GeomShapeType.WordWrap = false;
            // 
            // LBL_GeomShapeType
            // 
            this.LBL_GeomShapeType.BackColor = System.Drawing.Color.Transparent;
            this.LBL_GeomShapeType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_GeomShapeType.Location = new System.Drawing.Point(4, 76);
            this.LBL_GeomShapeType.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_GeomShapeType.Name = "LBL_GeomShapeType";
            this.LBL_GeomShapeType.Size = new System.Drawing.Size(170, 15);
            this.LBL_GeomShapeType.TabIndex = 5;
            this.LBL_GeomShapeType.Text = "__Shape Type";
            // 
            // TXT_Height2
            // 
            this.TXT_Height2.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Height2.Enabled = false;
            this.TXT_Height2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Height2.Location = new System.Drawing.Point(183, 49);
            this.TXT_Height2.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Height2.Name = "TXT_Height2";
            this.TXT_Height2.Size = new System.Drawing.Size(180, 20);
            this.TXT_Height2.TabIndex = 19;
            this.TXT_Height2.WordWrap = false;
            // 
            // LBL_Height2
            // 
            this.LBL_Height2.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Height2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Height2.Location = new System.Drawing.Point(4, 52);
            this.LBL_Height2.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Height2.Name = "LBL_Height2";
            this.LBL_Height2.Size = new System.Drawing.Size(171, 15);
            this.LBL_Height2.TabIndex = 4;
            this.LBL_Height2.Text = "__Height2";
            // 
            // TXT_Height1
            // 
            this.TXT_Height1.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Height1.Enabled = false;
            this.TXT_Height1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Height1.Location = new System.Drawing.Point(183, 25);
            this.TXT_Height1.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Height1.Name = "TXT_Height1";
            this.TXT_Height1.Size = new System.Drawing.Size(180, 20);
            this.TXT_Height1.TabIndex = 18;
            this.TXT_Height1.WordWrap = false;
            // 
            // LBL_Height1
            // 
            this.LBL_Height1.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Height1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Height1.Location = new System.Drawing.Point(4, 28);
            this.LBL_Height1.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Height1.Name = "LBL_Height1";
            this.LBL_Height1.Size = new System.Drawing.Size(173, 15);
            this.LBL_Height1.TabIndex = 3;
            this.LBL_Height1.Text = "__Height1";
            // 
            // TXT_Width
            // 
            this.TXT_Width.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Width.Enabled = false;
            this.TXT_Width.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Width.Location = new System.Drawing.Point(183, 1);
            this.TXT_Width.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Width.Name = "TXT_Width";
            this.TXT_Width.Size = new System.Drawing.Size(180, 20);
            this.TXT_Width.TabIndex = 17;
            this.TXT_Width.WordWrap = false;
            // 
            // LBL_Width
            // 
            this.LBL_Width.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Width.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Width.Location = new System.Drawing.Point(4, 4);
            this.LBL_Width.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Width.Name = "LBL_Width";
            this.LBL_Width.Size = new System.Drawing.Size(173, 15);
            this.LBL_Width.TabIndex = 2;
            this.LBL_Width.Text = "__Width";
            // 
            // TXT_PricePerUnit
            // 
            this.TXT_PricePerUnit.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PricePerUnit.Enabled = false;
            this.TXT_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PricePerUnit.Location = new System.Drawing.Point(184, 248);
            this.TXT_PricePerUnit.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PricePerUnit.Name = "TXT_PricePerUnit";
            this.TXT_PricePerUnit.Size = new System.Drawing.Size(180, 20);
            this.TXT_PricePerUnit.TabIndex = 27;
            this.TXT_PricePerUnit.WordWrap = false;
            // 
            // LBL_PricePerUnit
            // 
            this.LBL_PricePerUnit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PricePerUnit.Location = new System.Drawing.Point(5, 251);
            this.LBL_PricePerUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PricePerUnit.Name = "LBL_PricePerUnit";
            this.LBL_PricePerUnit.Size = new System.Drawing.Size(171, 15);
            this.LBL_PricePerUnit.TabIndex = 12;
            this.LBL_PricePerUnit.Text = "__Per Unit Price";
            // 
            // TXT_QuantToOrder
            // 
            this.TXT_QuantToOrder.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TXT_QuantToOrder.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantToOrder.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_QuantToOrder.Border.Class = "TextBoxBorder";
            this.TXT_QuantToOrder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantToOrder.Location = new System.Drawing.Point(183, 199);
            this.TXT_QuantToOrder.Maximum = 0D;
            this.TXT_QuantToOrder.Minimum = 0D;
            this.TXT_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_QuantToOrder.Multiple = 0D;
            this.TXT_QuantToOrder.Name = "TXT_QuantToOrder";
            this.TXT_QuantToOrder.Size = new System.Drawing.Size(180, 20);
            this.TXT_QuantToOrder.TabIndex = 25;
            this.TXT_QuantToOrder.Text = "1";
            this.TXT_QuantToOrder.WordWrap = false;
            this.TXT_QuantToOrder.TextChanged += new System.EventHandler(this.TXT_QuantToOrder_TextChanged);
            // 
            // LBL_QuantToOrder
            // 
            this.LBL_QuantToOrder.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantToOrder.Location = new System.Drawing.Point(3, 201);
            this.LBL_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantToOrder.Name = "LBL_QuantToOrder";
            this.LBL_QuantToOrder.Size = new System.Drawing.Size(176, 15);
            this.LBL_QuantToOrder.TabIndex = 10;
            this.LBL_QuantToOrder.Text = "__Quantity To Order:";
            // 
            // TXT_PriceTotalDiscount
            // 
            this.TXT_PriceTotalDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotalDiscount.Enabled = false;
            this.TXT_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotalDiscount.Location = new System.Drawing.Point(184, 296);
            this.TXT_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotalDiscount.Name = "TXT_PriceTotalDiscount";
            this.TXT_PriceTotalDiscount.Size = new System.Drawing.Size(180, 20);
            this.TXT_PriceTotalDiscount.TabIndex = 29;
            this.TXT_PriceTotalDiscount.WordWrap = false;
            // 
            // LBL_PriceTotalDiscount
            // 
            this.LBL_PriceTotalDiscount.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotalDiscount.Location = new System.Drawing.Point(5, 299);
            this.LBL_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotalDiscount.Name = "LBL_PriceTotalDiscount";
            this.LBL_PriceTotalDiscount.Size = new System.Drawing.Size(171, 15);
            this.LBL_PriceTotalDiscount.TabIndex = 14;
            this.LBL_PriceTotalDiscount.Text = "__Total Discounted Price";
            // 
            // TXT_PriceTotal
            // 
            this.TXT_PriceTotal.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotal.Enabled = false;
            this.TXT_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotal.Location = new System.Drawing.Point(184, 272);
            this.TXT_PriceTotal.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotal.Name = "TXT_PriceTotal";
            this.TXT_PriceTotal.Size = new System.Drawing.Size(180, 20);
            this.TXT_PriceTotal.TabIndex = 28;
            this.TXT_PriceTotal.WordWrap = false;
            // 
            // LBL_PriceTotal
            // 
            this.LBL_PriceTotal.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotal.Location = new System.Drawing.Point(5, 275);
            this.LBL_PriceTotal.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotal.Name = "LBL_PriceTotal";
            this.LBL_PriceTotal.Size = new System.Drawing.Size(172, 15);
            this.LBL_PriceTotal.TabIndex = 13;
            this.LBL_PriceTotal.Text = "__Total Price";
            // 
            // TXT_QuantCalc
            // 
            this.TXT_QuantCalc.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantCalc.Enabled = false;
            this.TXT_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantCalc.Location = new System.Drawing.Point(183, 175);
            this.TXT_QuantCalc.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_QuantCalc.Name = "TXT_QuantCalc";
            this.TXT_QuantCalc.Size = new System.Drawing.Size(180, 20);
            this.TXT_QuantCalc.TabIndex = 24;
            this.TXT_QuantCalc.WordWrap = false;
            // 
            // LBL_QuantCalc
            // 
            this.LBL_QuantCalc.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantCalc.Location = new System.Drawing.Point(3, 178);
            this.LBL_QuantCalc.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantCalc.Name = "LBL_QuantCalc";
            this.LBL_QuantCalc.Size = new System.Drawing.Size(170, 15);
            this.LBL_QuantCalc.TabIndex = 9;
            this.LBL_QuantCalc.Text = "__Calculated Quantity:";
            // 
            // LBL_Type
            // 
            this.LBL_Type.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Type.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Type.Location = new System.Drawing.Point(14, 51);
            this.LBL_Type.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Type.Name = "LBL_Type";
            this.LBL_Type.Size = new System.Drawing.Size(171, 15);
            this.LBL_Type.TabIndex = 1;
            this.LBL_Type.Text = "__Type:";
            // 
            // TXT_Type
            // 
            this.TXT_Type.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Type.Enabled = false;
            this.TXT_Type.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Type.Location = new System.Drawing.Point(193, 48);
            this.TXT_Type.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Type.Name = "TXT_Type";
            this.TXT_Type.Size = new System.Drawing.Size(180, 20);
            this.TXT_Type.TabIndex = 16;
            this.TXT_Type.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Controls.Add(this.BT_Ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(2, 462);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(853, 35);
            this.panel1.TabIndex = 1;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(775, 7);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(694, 7);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // P_fixedGlazingPart
            // 
            this.P_fixedGlazingPart.Controls.Add(this.TXT_Lettering);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_QuantCalc);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_QuantCalc);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_PriceTotal);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_PriceTotal);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_PriceTotalDiscount);
            this.P_fixedGlazingPart.Controls.Add(this.Label_GeorgianBarColorDisplay);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_PriceTotalDiscount);
            this.P_fixedGlazingPart.Controls.Add(this.Label_GeorgianBarColor);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_QuantToOrder);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_PaintedFace);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_QuantToOrder);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_PaintedFaces);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_PricePerUnit);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_JobNumber);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_PricePerUnit);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_JobNumber);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_Width);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_ItemNumber);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_Width);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_ItemNumber);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_Height1);
            this.P_fixedGlazingPart.Controls.Add(this.PB_GEOM_FORM);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_Height1);
            this.P_fixedGlazingPart.Controls.Add(this.PB_MODIF_QUANT_TO_ORDER);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_Height2);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_Lettering);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_Height2);
            this.P_fixedGlazingPart.Controls.Add(this.LBL_GeomShapeType);
            this.P_fixedGlazingPart.Controls.Add(this.TXT_GeomShapeType);
            this.P_fixedGlazingPart.Location = new System.Drawing.Point(10, 119);
            this.P_fixedGlazingPart.Name = "P_fixedGlazingPart";
            this.P_fixedGlazingPart.Size = new System.Drawing.Size(398, 341);
            this.P_fixedGlazingPart.TabIndex = 0;
            // 
            // Dlg_WF_OrderFixedGlazing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(857, 497);
            this.Controls.Add(this.PNL_Receptor);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_OrderFixedGlazing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Order Fixed Glazing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_OrderFixedGlazing_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_OrderFixedGlazing_Load);
            this.SizeChanged += new System.EventHandler(this.Dlg_WF_OrderFixedGlazing_SizeChanged);
            this.PNL_Receptor.ResumeLayout(false);
            this.GRP_General.ResumeLayout(false);
            this.GRP_General.PerformLayout();
            this.P_metalSheetPart.ResumeLayout(false);
            this.P_metalSheetPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GEOM_FORM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.P_fixedGlazingPart.ResumeLayout(false);
            this.P_fixedGlazingPart.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// In both branches base.Dispose runs in a finally, so it still happens if cleanup throws.
        /// The finalizer path (disposing false) skips the component container and only calls upv.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try { DisposeManagedResources(); }
                finally { base.Dispose(true); }
            } else {
                try { upv(); }
                finally { base.Dispose(false); }
            }
        }

        #region Attributes

        /// <summary>
        /// Stays null unless the designer creates components; DisposeManagedResources checks for
        /// that.
        /// </summary>
        private Container components;

        #endregion Attributes
        private Panel PNL_Receptor;
        private PictureBox PB_MODIF_QUANT_TO_ORDER;
        private Label LBL_ItemNumber;
        private TextBox TXT_ItemNumber;
        private Label LBL_JobNumber;
        private TextBox TXT_JobNumber;
        private Label LBL_Lettering;
        private TextBox TXT_Lettering;
        private Label LBL_Description;
        private TextBox TXT_Description;
        private TextBox TXT_GeomShapeType;
        private Label LBL_GeomShapeType;
        private TextBox TXT_Height2;
        private Label LBL_Height2;
        private TextBox TXT_Height1;
        private Label LBL_Height1;
        private TextBox TXT_Width;
        private Label LBL_Width;
        private TextBox TXT_PricePerUnit;
        private Label LBL_PricePerUnit;
        /// <summary>
        /// Provides the GetNumericValue call the quantity handler relies on.
        /// </summary>
        private CcsNumericTextBox TXT_QuantToOrder;
        private Label LBL_QuantToOrder;
        private TextBox TXT_PriceTotalDiscount;
        private Label LBL_PriceTotalDiscount;
        private TextBox TXT_PriceTotal;
        private Label LBL_PriceTotal;
        private TextBox TXT_QuantCalc;
        private Label LBL_QuantCalc;
        private Label LBL_PaintedFaces;
        private TextBox TXT_PaintedFace;
        private Panel panel1;
        private Button BT_Cancel;
        private Button BT_Ok;
        private PictureBox PB_GEOM_FORM;
        private Label Label_GeorgianBarColor;
        private Label Label_GeorgianBarColorDisplay;
        private FileSystemWatcher fileSystemWatcher1;
        private GroupBox GroupBox_GeorgianBar;
        private Label LBL_Type;
        private TextBox TXT_Type;
        private Label LBL_SurfaceFinish;
        private TextBox TXT_SurfaceFinish;
        private Label LBL_MetalSheetId;
        private TextBox TXT_MetalSheetId;
        private Panel P_fixedGlazingPart;
        private Panel P_metalSheetPart;

        private GroupBox GRP_General;
    }
}
