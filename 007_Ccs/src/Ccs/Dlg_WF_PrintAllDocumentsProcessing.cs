/*
 * Shows a small status window with thirteen rows, each a label paired with a hidden 14-pixel icon,
 * for a run of processing and print steps. The caller first calls InitIcons to mark the requested
 * rows, then updates rows through the SetPCB_ methods. Each update goes through SetIcons, which
 * picks an image from imageList1 by index, restyles the label and repaints at once. The caller
 * polls Stop to see whether the user pressed the button. After ProcessFinish, the same button
 * closes the window instead of raising that flag.
 */
using Kernel.dotnet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Ccs
{
    public class Dlg_WF_PrintAllDocumentsProcessing : Form
    {
        /// <summary>
        /// Set only by BTN_Stop_Click and read through Stop. Nothing in this class clears it, so
        /// once set it stays true for the life of the dialog.
        /// </summary>
        private bool bStop;

        /// <summary>
        /// Becomes true in ProcessFinish. It switches BTN_Stop from requesting a stop to closing
        /// the form.
        /// </summary>
        private bool _processFinished;

        private Panel ccsPanelV21;

        private Panel PNL_Button;

        /// <summary>
        /// Holds the four status images, indexed 0 to 3. SetIcons uses its aValue directly as the
        /// index here.
        /// </summary>
        private ImageList imageList1;

        /// <summary>
        /// Each LBL_ label has a matching PCB_ picture box on the same row. The SetPCB_ methods
        /// pass each pair to SetIcons together.
        /// </summary>
        private Label LBL_AsciiText4;

        private Label LBL_AsciiText3;

        private Label LBL_AsciiText2;

        private Label LBL_AsciiText1;

        private Label LBL_CostListBySupplierByJob;

        private Label LBL_CostListBySupplierByJobItem;

        private Label LBL_SumList;

        private Label LBL_CuttingList;

        private Label LBL_GlassList;

        private Label LBL_PartList;

        private Label LBL_Estimate;

        private Label LBL_Calculation;

        private Label LBL_Execution;

        private PictureBox PCB_AsciiText4;

        private PictureBox PCB_AsciiText3;

        private PictureBox PCB_AsciiText2;

        private PictureBox PCB_AsciiText1;

        private PictureBox PCB_CostListBySupplierByJobItem;

        private PictureBox PCB_CostListBySupplierByJob;

        private PictureBox PCB_SumList;

        private PictureBox PCB_CuttingList;

        private PictureBox PCB_GlassList;

        private PictureBox PCB_PartList;

        private PictureBox PCB_Estimate;

        private PictureBox PCB_Calculation;

        private PictureBox PCB_Execute;

        private Button BTN_Stop;

        /// <summary>
        /// Owns imageList1, so disposing it in DisposeManaged also releases the image list.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Replaces the designer texts with entries from the "WF_PRALDOC" table. The numbers are
        /// the table's text ids, so the id paired with each control must stay as it is.
        /// </summary>
        private void Translate()
        {
            HN_Translation hN_Translation = new HN_Translation("WF_PRALDOC");
            // The current caption is passed as the fallback, so the title keeps "Print processing"
            // if no entry is found.
            Text = hN_Translation.Get(25, Text);
            hN_Translation.Translate(LBL_CostListBySupplierByJob, 1);
            hN_Translation.Translate(LBL_CostListBySupplierByJobItem, 3);
            hN_Translation.Translate(LBL_SumList, 4);
            hN_Translation.Translate(LBL_CuttingList, 5);
            hN_Translation.Translate(LBL_GlassList, 6);
            hN_Translation.Translate(LBL_PartList, 7);
            hN_Translation.Translate(LBL_Estimate, 8);
            hN_Translation.Translate(LBL_Execution, 19);
            hN_Translation.Translate(LBL_Calculation, 20);
            hN_Translation.Translate(LBL_AsciiText1, 21);
            hN_Translation.Translate(LBL_AsciiText2, 22);
            hN_Translation.Translate(LBL_AsciiText3, 23);
            hN_Translation.Translate(LBL_AsciiText4, 24);
            hN_Translation.Translate(BTN_Stop, 26);
            // The translation object is disposed only after every control has been translated.
            System.IDisposable disposable = hN_Translation;
            if (null != disposable)
            {
                disposable.Dispose();
            }
            // Keeps the form reachable until this point, so it cannot be collected while the
            // translation calls run.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Empty, but called from both Dispose paths, so unmanaged cleanup would belong here.
        /// </summary>
        private void DisposeUnmanaged()
        {
        }

        /// <summary>
        /// While work is running, a click only sets bStop for the caller to notice. Once
        /// ProcessFinish has run, the click closes the form.
        /// </summary>
        private void BTN_Stop_Click(System.Object sender, System.EventArgs e)
        {
            if (_processFinished)
            {
                Close();
            }
            else
            {
                bStop = true;
            }
        }

        /// <summary>
        /// Disposes the component container first, then runs the unmanaged step that the finalizer
        /// path also uses.
        /// </summary>
        private void DisposeManaged()
        {
            System.ComponentModel.IContainer container = components;
            if (null != container)
            {
                container.Dispose();
            }
            DisposeUnmanaged();
        }

        /// <summary>
        /// Each SetPCB_ method forwards a status code to SetIcons with its own picture box and
        /// label. SetPCB_Execute pairs PCB_Execute with LBL_Execution.
        /// </summary>
        public void SetPCB_AsciiText4(System.Int32 aValue)
        {
            SetIcons(PCB_AsciiText4, LBL_AsciiText4, aValue);
        }

        public void SetPCB_AsciiText3(System.Int32 aValue)
        {
            SetIcons(PCB_AsciiText3, LBL_AsciiText3, aValue);
        }

        public void SetPCB_AsciiText2(System.Int32 aValue)
        {
            SetIcons(PCB_AsciiText2, LBL_AsciiText2, aValue);
        }

        public void SetPCB_AsciiText1(System.Int32 aValue)
        {
            SetIcons(PCB_AsciiText1, LBL_AsciiText1, aValue);
        }

        public void SetPCB_CostListBySupplierByJobItem(System.Int32 aValue)
        {
            SetIcons(PCB_CostListBySupplierByJobItem, LBL_CostListBySupplierByJobItem, aValue);
        }

        public void SetPCB_CostListBySupplierByJob(System.Int32 aValue)
        {
            SetIcons(PCB_CostListBySupplierByJob, LBL_CostListBySupplierByJob, aValue);
        }

        public void SetPCB_SumList(System.Int32 aValue)
        {
            SetIcons(PCB_SumList, LBL_SumList, aValue);
        }

        public void SetPCB_CuttingList(System.Int32 aValue)
        {
            SetIcons(PCB_CuttingList, LBL_CuttingList, aValue);
        }

        public void SetPCB_GlassList(System.Int32 aValue)
        {
            SetIcons(PCB_GlassList, LBL_GlassList, aValue);
        }

        public void SetPCB_PartList(System.Int32 aValue)
        {
            SetIcons(PCB_PartList, LBL_PartList, aValue);
        }

        public void SetPCB_Estimate(System.Int32 aValue)
        {
            SetIcons(PCB_Estimate, LBL_Estimate, aValue);
        }

        public void SetPCB_Calculation(System.Int32 aValue)
        {
            SetIcons(PCB_Calculation, LBL_Calculation, aValue);
        }

        public void SetPCB_Execute(System.Int32 aValue)
        {
            SetIcons(PCB_Execute, LBL_Execution, aValue);
        }

        /// <summary>
        /// Codes 0 to 3 choose both the image index and the font style. Code 0 gives italic, 1 and
        /// 2 give regular, and 3 gives bold. For example, aValue 3 shows image 3, whose key is
        /// "icons8-wait-16.png", with bold black text. Any other value, such as -1 or 4, changes
        /// nothing but still repaints.
        /// </summary>
        public void SetIcons(PictureBox aImageBox, Label aLabel, int aValue)
        {
            if (aValue >= 0 && aValue <= 3)
            {
                switch (aValue)
                {
                    case 0:
                    {
                        aLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, 
                            GraphicsUnit.Point, 0);
                        break;
                    }
                    case 1:
                    case 2:
                    {
                        aLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular,
                            GraphicsUnit.Point, 0);
                        break;
                    }
                    case 3:
                    {
                        aLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, 
                            GraphicsUnit.Point, 0);
                        break;
                    }
                }
                // Black replaces the LightGray that the designer gives every label, so any valid
                // code makes the row stand out from untouched rows.
                System.Drawing.Color color = System.Drawing.Color.Black;
                aLabel.ForeColor = color;
                // The image is assigned before the box is made visible, so the box never shows the
                // designer's default image after an update.
                aImageBox.Image = imageList1.Images[aValue];
                aImageBox.Visible = true;
            }
            // Refresh repaints the form at once instead of waiting for the message loop.
            Refresh();
        }

        /// <summary>
        /// Each true flag sets its row to code 3. A false flag leaves that row hidden and gray.
        /// Every marked row triggers its own repaint through SetIcons.
        /// </summary>
        public void InitIcons(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bOptimized,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bCalculation,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bEstimatePrint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bPartlistPrint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bGlassListPrint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bCuttingListPrint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bSumListPrint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bCostListBySupplierByJobItemPrint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bCostListBySupplierByJobPrint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bTextId1Print,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bTextId2Print,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bTextId3Print,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bTextId4Print)
        {
            if (bOptimized)
            {
                SetPCB_Execute(3);
            }
            if (bCalculation)
            {
                SetPCB_Calculation(3);
            }
            if (bEstimatePrint)
            {
                SetPCB_Estimate(3);
            }
            if (bPartlistPrint)
            {
                SetPCB_PartList(3);
            }
            if (bGlassListPrint)
            {
                SetPCB_GlassList(3);
            }
            if (bCuttingListPrint)
            {
                SetPCB_CuttingList(3);
            }
            if (bSumListPrint)
            {
                SetPCB_SumList(3);
            }
            if (bCostListBySupplierByJobItemPrint)
            {
                SetPCB_CostListBySupplierByJobItem(3);
            }
            if (bCostListBySupplierByJobPrint)
            {
                SetPCB_CostListBySupplierByJob(3);
            }
            if (bTextId1Print)
            {
                SetPCB_AsciiText1(3);
            }
            if (bTextId2Print)
            {
                SetPCB_AsciiText2(3);
            }
            if (bTextId3Print)
            {
                SetPCB_AsciiText3(3);
            }
            if (bTextId4Print)
            {
                SetPCB_AsciiText4(3);
            }
        }

        /// <summary>
        /// Exposes bStop so the running process can check between steps whether the user asked to
        /// stop.
        /// </summary>
        public bool Stop
        {
            [return:
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return bStop;
            }
        }

        /// <summary>
        /// Relabels the button with text id 10, falling back to "__Ok". It then sets
        /// _processFinished so the next click closes the form.
        /// </summary>
        public void ProcessFinish()
        {
            BTN_Stop.Text = HN_Localization.Translate("WF_PRALDOC", 10, "__Ok", 
                new System.Object[0]);
            _processFinished = true;
        }

        /// <summary>
        /// Designer layout: rows sit 30 pixels apart from y=16 to y=376. Every icon starts hidden
        /// and every label starts LightGray. ControlBox is off, so the title bar has no close
        /// button. The image list keys images 0 to 3, which SetIcons relies on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_PrintAllDocumentsProcessing));
            ccsPanelV21 = new System.Windows.Forms.Panel();
            PCB_AsciiText4 = new System.Windows.Forms.PictureBox();
            PCB_AsciiText3 = new System.Windows.Forms.PictureBox();
            PCB_AsciiText2 = new System.Windows.Forms.PictureBox();
            PCB_AsciiText1 = new System.Windows.Forms.PictureBox();
            PCB_CostListBySupplierByJobItem = new System.Windows.Forms.PictureBox();
            PCB_CostListBySupplierByJob = new System.Windows.Forms.PictureBox();
            PCB_SumList = new System.Windows.Forms.PictureBox();
            PCB_CuttingList = new System.Windows.Forms.PictureBox();
            PCB_GlassList = new System.Windows.Forms.PictureBox();
            PCB_PartList = new System.Windows.Forms.PictureBox();
            PCB_Estimate = new System.Windows.Forms.PictureBox();
            PCB_Calculation = new System.Windows.Forms.PictureBox();
            LBL_AsciiText4 = new System.Windows.Forms.Label();
            LBL_AsciiText3 = new System.Windows.Forms.Label();
            LBL_AsciiText2 = new System.Windows.Forms.Label();
            LBL_AsciiText1 = new System.Windows.Forms.Label();
            LBL_CostListBySupplierByJob = new System.Windows.Forms.Label();
            LBL_CostListBySupplierByJobItem = new System.Windows.Forms.Label();
            LBL_SumList = new System.Windows.Forms.Label();
            LBL_CuttingList = new System.Windows.Forms.Label();
            LBL_GlassList = new System.Windows.Forms.Label();
            LBL_PartList = new System.Windows.Forms.Label();
            LBL_Estimate = new System.Windows.Forms.Label();
            LBL_Calculation = new System.Windows.Forms.Label();
            LBL_Execution = new System.Windows.Forms.Label();
            PCB_Execute = new System.Windows.Forms.PictureBox();
            PNL_Button = new System.Windows.Forms.Panel();
            BTN_Stop = new System.Windows.Forms.Button();
            imageList1 = new System.Windows.Forms.ImageList(components);
            ccsPanelV21.SuspendLayout();
            (PCB_AsciiText4 as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_AsciiText3 as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_AsciiText2 as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_AsciiText1 as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_CostListBySupplierByJobItem as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_CostListBySupplierByJob as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_SumList as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_CuttingList as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_GlassList as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_PartList as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_Estimate as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_Calculation as System.ComponentModel.ISupportInitialize).BeginInit();
            (PCB_Execute as System.ComponentModel.ISupportInitialize).BeginInit();
            PNL_Button.SuspendLayout();
            base.SuspendLayout();
            ccsPanelV21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ccsPanelV21.Controls.Add(PCB_AsciiText4);
            ccsPanelV21.Controls.Add(PCB_AsciiText3);
            ccsPanelV21.Controls.Add(PCB_AsciiText2);
            ccsPanelV21.Controls.Add(PCB_AsciiText1);
            ccsPanelV21.Controls.Add(PCB_CostListBySupplierByJob);
            ccsPanelV21.Controls.Add(PCB_CostListBySupplierByJobItem);
            ccsPanelV21.Controls.Add(PCB_SumList);
            ccsPanelV21.Controls.Add(PCB_CuttingList);
            ccsPanelV21.Controls.Add(PCB_GlassList);
            ccsPanelV21.Controls.Add(PCB_PartList);
            ccsPanelV21.Controls.Add(PCB_Estimate);
            ccsPanelV21.Controls.Add(PCB_Calculation);
            ccsPanelV21.Controls.Add(LBL_AsciiText4);
            ccsPanelV21.Controls.Add(LBL_AsciiText3);
            ccsPanelV21.Controls.Add(LBL_AsciiText2);
            ccsPanelV21.Controls.Add(LBL_AsciiText1);
            ccsPanelV21.Controls.Add(LBL_CostListBySupplierByJob);
            ccsPanelV21.Controls.Add(LBL_CostListBySupplierByJobItem);
            ccsPanelV21.Controls.Add(LBL_SumList);
            ccsPanelV21.Controls.Add(LBL_CuttingList);
            ccsPanelV21.Controls.Add(LBL_GlassList);
            ccsPanelV21.Controls.Add(LBL_PartList);
            ccsPanelV21.Controls.Add(LBL_Estimate);
            ccsPanelV21.Controls.Add(LBL_Calculation);
            ccsPanelV21.Controls.Add(LBL_Execution);
            ccsPanelV21.Controls.Add(PCB_Execute);
            ccsPanelV21.Controls.Add(PNL_Button);
            ccsPanelV21.Dock = System.Windows.Forms.DockStyle.Fill;
            ccsPanelV21.Location = new System.Drawing.Point(0, 0);
            ccsPanelV21.Name = "ccsPanelV21";
            ccsPanelV21.Size = new System.Drawing.Size(244, 447);
            ccsPanelV21.TabIndex = 0;
            PCB_AsciiText4.Image = (resources.GetObject("PCB_AsciiText4.Image") as System.Drawing.Image);
            PCB_AsciiText4.Location = new System.Drawing.Point(21, 376);
            PCB_AsciiText4.Name = "PCB_AsciiText4";
            PCB_AsciiText4.Size = new System.Drawing.Size(14, 14);
            PCB_AsciiText4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_AsciiText4.TabIndex = 101;
            PCB_AsciiText4.TabStop = false;
            PCB_AsciiText4.Visible = false;
            PCB_AsciiText3.Image = (resources.GetObject("PCB_AsciiText3.Image") as System.Drawing.Image);
            PCB_AsciiText3.Location = new System.Drawing.Point(21, 346);
            PCB_AsciiText3.Name = "PCB_AsciiText3";
            PCB_AsciiText3.Size = new System.Drawing.Size(14, 14);
            PCB_AsciiText3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_AsciiText3.TabIndex = 100;
            PCB_AsciiText3.TabStop = false;
            PCB_AsciiText3.Visible = false;
            PCB_AsciiText2.Image = (resources.GetObject("PCB_AsciiText2.Image") as System.Drawing.Image);
            PCB_AsciiText2.Location = new System.Drawing.Point(21, 316);
            PCB_AsciiText2.Name = "PCB_AsciiText2";
            PCB_AsciiText2.Size = new System.Drawing.Size(14, 14);
            PCB_AsciiText2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_AsciiText2.TabIndex = 99;
            PCB_AsciiText2.TabStop = false;
            PCB_AsciiText2.Visible = false;
            PCB_AsciiText1.Image = (resources.GetObject("PCB_AsciiText1.Image") as System.Drawing.Image);
            PCB_AsciiText1.Location = new System.Drawing.Point(21, 286);
            PCB_AsciiText1.Name = "PCB_AsciiText1";
            PCB_AsciiText1.Size = new System.Drawing.Size(14, 14);
            PCB_AsciiText1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_AsciiText1.TabIndex = 98;
            PCB_AsciiText1.TabStop = false;
            PCB_AsciiText1.Visible = false;
            PCB_CostListBySupplierByJobItem.Image = (resources.GetObject("PCB_CostListBySupplierByJobItem.Image") as System.Drawing.Image);
            PCB_CostListBySupplierByJobItem.Location = new System.Drawing.Point(21, 226);
            PCB_CostListBySupplierByJobItem.Name = "PCB_CostListBySupplierByJobItem";
            PCB_CostListBySupplierByJobItem.Size = new System.Drawing.Size(14, 14);
            PCB_CostListBySupplierByJobItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_CostListBySupplierByJobItem.TabIndex = 96;
            PCB_CostListBySupplierByJobItem.TabStop = false;
            PCB_CostListBySupplierByJobItem.Visible = false;
            PCB_CostListBySupplierByJob.Image = (resources.GetObject("PCB_CostListBySupplierByJob.Image") as System.Drawing.Image);
            PCB_CostListBySupplierByJob.Location = new System.Drawing.Point(21, 256);
            PCB_CostListBySupplierByJob.Name = "PCB_CostListBySupplierByJob";
            PCB_CostListBySupplierByJob.Size = new System.Drawing.Size(14, 14);
            PCB_CostListBySupplierByJob.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_CostListBySupplierByJob.TabIndex = 95;
            PCB_CostListBySupplierByJob.TabStop = false;
            PCB_CostListBySupplierByJob.Visible = false;
            PCB_SumList.Image = (resources.GetObject("PCB_SumList.Image") as System.Drawing.Image);
            PCB_SumList.Location = new System.Drawing.Point(21, 196);
            PCB_SumList.Name = "PCB_SumList";
            PCB_SumList.Size = new System.Drawing.Size(14, 14);
            PCB_SumList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_SumList.TabIndex = 94;
            PCB_SumList.TabStop = false;
            PCB_SumList.Visible = false;
            PCB_CuttingList.Image = (resources.GetObject("PCB_CuttingList.Image") as System.Drawing.Image);
            PCB_CuttingList.Location = new System.Drawing.Point(21, 166);
            PCB_CuttingList.Name = "PCB_CuttingList";
            PCB_CuttingList.Size = new System.Drawing.Size(14, 14);
            PCB_CuttingList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_CuttingList.TabIndex = 93;
            PCB_CuttingList.TabStop = false;
            PCB_CuttingList.Visible = false;
            PCB_GlassList.Image = (resources.GetObject("PCB_GlassList.Image") as System.Drawing.Image);
            PCB_GlassList.Location = new System.Drawing.Point(21, 136);
            PCB_GlassList.Name = "PCB_GlassList";
            PCB_GlassList.Size = new System.Drawing.Size(14, 14);
            PCB_GlassList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_GlassList.TabIndex = 92;
            PCB_GlassList.TabStop = false;
            PCB_GlassList.Visible = false;
            PCB_PartList.Image = (resources.GetObject("PCB_PartList.Image") as System.Drawing.Image);
            PCB_PartList.Location = new System.Drawing.Point(21, 106);
            PCB_PartList.Name = "PCB_PartList";
            PCB_PartList.Size = new System.Drawing.Size(14, 14);
            PCB_PartList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_PartList.TabIndex = 91;
            PCB_PartList.TabStop = false;
            PCB_PartList.Visible = false;
            PCB_Estimate.Image = (resources.GetObject("PCB_Estimate.Image") as System.Drawing.Image);
            PCB_Estimate.Location = new System.Drawing.Point(21, 76);
            PCB_Estimate.Name = "PCB_Estimate";
            PCB_Estimate.Size = new System.Drawing.Size(14, 14);
            PCB_Estimate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_Estimate.TabIndex = 90;
            PCB_Estimate.TabStop = false;
            PCB_Estimate.Visible = false;
            PCB_Calculation.Image = (resources.GetObject("PCB_Calculation.Image") as System.Drawing.Image);
            PCB_Calculation.Location = new System.Drawing.Point(21, 46);
            PCB_Calculation.Name = "PCB_Calculation";
            PCB_Calculation.Size = new System.Drawing.Size(14, 14);
            PCB_Calculation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_Calculation.TabIndex = 89;
            PCB_Calculation.TabStop = false;
            PCB_Calculation.Visible = false;
            LBL_AsciiText4.AutoSize = true;
            LBL_AsciiText4.BackColor = System.Drawing.Color.Transparent;
            LBL_AsciiText4.ForeColor = System.Drawing.Color.LightGray;
            LBL_AsciiText4.Location = new System.Drawing.Point(50, 377);
            LBL_AsciiText4.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_AsciiText4.Name = "LBL_AsciiText4";
            LBL_AsciiText4.Size = new System.Drawing.Size(58, 15);
            LBL_AsciiText4.TabIndex = 88;
            LBL_AsciiText4.Text = "Ascii text 4";
            LBL_AsciiText3.AutoSize = true;
            LBL_AsciiText3.BackColor = System.Drawing.Color.Transparent;
            LBL_AsciiText3.ForeColor = System.Drawing.Color.LightGray;
            LBL_AsciiText3.Location = new System.Drawing.Point(50, 347);
            LBL_AsciiText3.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_AsciiText3.Name = "LBL_AsciiText3";
            LBL_AsciiText3.Size = new System.Drawing.Size(58, 15);
            LBL_AsciiText3.TabIndex = 87;
            LBL_AsciiText3.Text = "Ascii text 3";
            LBL_AsciiText2.AutoSize = true;
            LBL_AsciiText2.BackColor = System.Drawing.Color.Transparent;
            LBL_AsciiText2.ForeColor = System.Drawing.Color.LightGray;
            LBL_AsciiText2.Location = new System.Drawing.Point(50, 317);
            LBL_AsciiText2.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_AsciiText2.Name = "LBL_AsciiText2";
            LBL_AsciiText2.Size = new System.Drawing.Size(58, 15);
            LBL_AsciiText2.TabIndex = 86;
            LBL_AsciiText2.Text = "Ascii text 2";
            LBL_AsciiText1.AutoSize = true;
            LBL_AsciiText1.BackColor = System.Drawing.Color.Transparent;
            LBL_AsciiText1.ForeColor = System.Drawing.Color.LightGray;
            LBL_AsciiText1.Location = new System.Drawing.Point(50, 287);
            LBL_AsciiText1.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_AsciiText1.Name = "LBL_AsciiText1";
            LBL_AsciiText1.Size = new System.Drawing.Size(58, 15);
            LBL_AsciiText1.TabIndex = 85;
            LBL_AsciiText1.Text = "Ascii text 1";
            LBL_CostListBySupplierByJob.AutoSize = true;
            LBL_CostListBySupplierByJob.BackColor = System.Drawing.Color.Transparent;
            LBL_CostListBySupplierByJob.ForeColor = System.Drawing.Color.LightGray;
            LBL_CostListBySupplierByJob.Location = new System.Drawing.Point(50, 257);
            LBL_CostListBySupplierByJob.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_CostListBySupplierByJob.Name = "LBL_CostListBySupplierByJob";
            LBL_CostListBySupplierByJob.Size = new System.Drawing.Size(100, 15);
            LBL_CostListBySupplierByJob.TabIndex = 83;
            LBL_CostListBySupplierByJob.Text = "Cost list per supplier";
            LBL_CostListBySupplierByJobItem.AutoSize = true;
            LBL_CostListBySupplierByJobItem.BackColor = System.Drawing.Color.Transparent;
            LBL_CostListBySupplierByJobItem.ForeColor = System.Drawing.Color.LightGray;
            LBL_CostListBySupplierByJobItem.Location = new System.Drawing.Point(50, 227);
            LBL_CostListBySupplierByJobItem.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_CostListBySupplierByJobItem.Name = "LBL_CostListBySupplierByJobItem";
            LBL_CostListBySupplierByJobItem.Size = new System.Drawing.Size(100, 15);
            LBL_CostListBySupplierByJobItem.TabIndex = 82;
            LBL_CostListBySupplierByJobItem.Text = "Cost list per job item";
            LBL_SumList.AutoSize = true;
            LBL_SumList.BackColor = System.Drawing.Color.Transparent;
            LBL_SumList.ForeColor = System.Drawing.Color.LightGray;
            LBL_SumList.Location = new System.Drawing.Point(50, 197);
            LBL_SumList.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_SumList.Name = "LBL_SumList";
            LBL_SumList.Size = new System.Drawing.Size(43, 15);
            LBL_SumList.TabIndex = 81;
            LBL_SumList.Text = "Sum list";
            LBL_CuttingList.AutoSize = true;
            LBL_CuttingList.BackColor = System.Drawing.Color.Transparent;
            LBL_CuttingList.ForeColor = System.Drawing.Color.LightGray;
            LBL_CuttingList.Location = new System.Drawing.Point(50, 167);
            LBL_CuttingList.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_CuttingList.Name = "LBL_CuttingList";
            LBL_CuttingList.Size = new System.Drawing.Size(55, 15);
            LBL_CuttingList.TabIndex = 80;
            LBL_CuttingList.Text = "Cutting list";
            LBL_GlassList.AutoSize = true;
            LBL_GlassList.BackColor = System.Drawing.Color.Transparent;
            LBL_GlassList.ForeColor = System.Drawing.Color.LightGray;
            LBL_GlassList.Location = new System.Drawing.Point(50, 137);
            LBL_GlassList.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_GlassList.Name = "LBL_GlassList";
            LBL_GlassList.Size = new System.Drawing.Size(48, 15);
            LBL_GlassList.TabIndex = 79;
            LBL_GlassList.Text = "Glass list";
            LBL_PartList.AutoSize = true;
            LBL_PartList.BackColor = System.Drawing.Color.Transparent;
            LBL_PartList.ForeColor = System.Drawing.Color.LightGray;
            LBL_PartList.Location = new System.Drawing.Point(50, 107);
            LBL_PartList.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_PartList.Name = "LBL_PartList";
            LBL_PartList.Size = new System.Drawing.Size(41, 15);
            LBL_PartList.TabIndex = 78;
            LBL_PartList.Text = "Part list";
            LBL_Estimate.AutoSize = true;
            LBL_Estimate.BackColor = System.Drawing.Color.Transparent;
            LBL_Estimate.ForeColor = System.Drawing.Color.LightGray;
            LBL_Estimate.Location = new System.Drawing.Point(50, 77);
            LBL_Estimate.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_Estimate.Name = "LBL_Estimate";
            LBL_Estimate.Size = new System.Drawing.Size(47, 15);
            LBL_Estimate.TabIndex = 77;
            LBL_Estimate.Text = "Estimate";
            LBL_Calculation.AutoSize = true;
            LBL_Calculation.BackColor = System.Drawing.Color.Transparent;
            LBL_Calculation.ForeColor = System.Drawing.Color.LightGray;
            LBL_Calculation.Location = new System.Drawing.Point(50, 47);
            LBL_Calculation.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_Calculation.Name = "LBL_Calculation";
            LBL_Calculation.Size = new System.Drawing.Size(59, 15);
            LBL_Calculation.TabIndex = 76;
            LBL_Calculation.Text = "Calculation";
            LBL_Execution.AutoSize = true;
            LBL_Execution.BackColor = System.Drawing.Color.Transparent;
            LBL_Execution.ForeColor = System.Drawing.Color.LightGray;
            LBL_Execution.Location = new System.Drawing.Point(50, 17);
            LBL_Execution.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_Execution.Name = "LBL_Execution";
            LBL_Execution.Size = new System.Drawing.Size(54, 15);
            LBL_Execution.TabIndex = 75;
            LBL_Execution.Text = "Execution";
            PCB_Execute.Image = (resources.GetObject("PCB_Execute.Image") as System.Drawing.Image);
            PCB_Execute.Location = new System.Drawing.Point(21, 16);
            PCB_Execute.Name = "PCB_Execute";
            PCB_Execute.Size = new System.Drawing.Size(14, 14);
            PCB_Execute.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PCB_Execute.TabIndex = 74;
            PCB_Execute.TabStop = false;
            PCB_Execute.Visible = false;
            PNL_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            PNL_Button.BackColor = System.Drawing.SystemColors.Control;
            PNL_Button.Controls.Add(BTN_Stop);
            PNL_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
            PNL_Button.Location = new System.Drawing.Point(0, 412);
            PNL_Button.Name = "PNL_Button";
            PNL_Button.Size = new System.Drawing.Size(244, 35);
            PNL_Button.TabIndex = 11;
            BTN_Stop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            BTN_Stop.BackColor = System.Drawing.Color.Transparent;
            BTN_Stop.Location = new System.Drawing.Point(166, 7);
            BTN_Stop.MinimumSize = new System.Drawing.Size(0, 20);
            BTN_Stop.Name = "BTN_Stop";
            BTN_Stop.Size = new System.Drawing.Size(75, 23);
            BTN_Stop.TabIndex = 0;
            BTN_Stop.Text = "__Stop";
            BTN_Stop.UseVisualStyleBackColor = false;
            BTN_Stop.Click += new System.EventHandler(BTN_Stop_Click);
            imageList1.ImageStream = (resources.GetObject("imageList1.ImageStream") as System.Windows.Forms.ImageListStreamer);
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "icons8-delete-16.png");
            imageList1.Images.SetKeyName(1, "icons8-ok-16.png");
            imageList1.Images.SetKeyName(2, "icons8-process-16.png");
            imageList1.Images.SetKeyName(3, "icons8-wait-16.png");
            System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleDimensions = autoScaleDimensions;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            base.CausesValidation = false;
            base.ClientSize = new System.Drawing.Size(244, 447);
            base.ControlBox = false;
            base.Controls.Add(ccsPanelV21);
            ForeColor = System.Drawing.SystemColors.WindowText;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(260, 486);
            base.Name = "Dlg_WF_PrintAllDocumentsProcessing";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Print processing";
            ccsPanelV21.ResumeLayout(false);
            ccsPanelV21.PerformLayout();
            (PCB_AsciiText4 as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_AsciiText3 as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_AsciiText2 as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_AsciiText1 as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_CostListBySupplierByJobItem as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_CostListBySupplierByJob as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_SumList as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_CuttingList as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_GlassList as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_PartList as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_Estimate as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_Calculation as System.ComponentModel.ISupportInitialize).EndInit();
            (PCB_Execute as System.ComponentModel.ISupportInitialize).EndInit();
            PNL_Button.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Standard dispose pattern. disposing is true when called from Dispose() and false from the
        /// finalizer path.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
        {
            // On an explicit Dispose, managed parts are released. The finally ensures the base
            // Form is disposed even if that throws.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the unmanaged step runs, because other managed
                // objects may already have been collected.
                try
                {
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
