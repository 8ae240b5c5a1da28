/*
 * Shows two colors in two picture boxes placed side by side, the left box for the first color and
 * the right box for the second. Colors can be given as Color values or as native RGBA color
 * pointers converted through a Win32 color integer, and both sides can be cleared to transparent.
 * ResizeInParent re-splits the control's width between the two boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.WpfRibbon;
using GlmSharp;

using _Tellaria;
using _Tellaria.Controls;
using _Tellaria.Dialogs;
using _Tellaria.Dialogs.Controllers;
using _Tellaria.Dialogs.Margins;
using _TellariaF3DF;

using TXTextControl;

using KernelTellaria;
using System.Runtime;
using System.Runtime.ExceptionServices;

/// <summary>
/// Control that shows two colors side by side
/// </summary>
public class Dlg_WU_DualColorCtrl : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Left half, whose BackColor is the first color.
    /// </summary>
    private System.Windows.Forms.PictureBox pictureBoxColor1;
    /// <summary>
    /// Right half, whose BackColor is the second color.
    /// </summary>
    private System.Windows.Forms.PictureBox pictureBoxColor2;

    /// <summary>
    /// InitializeComponent never assigns this, so it stays null unless set elsewhere, and Dispose
    /// checks it before use.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public Dlg_WU_DualColorCtrl()
    {
        //
        // Required for Windows Form Designer support
        //
        try
        {
            InitializeComponent();
        }
        catch
        {
            // If building the child controls throws, the half-built control is disposed before the
            // exception is rethrown.
            base.Dispose(true);
            throw;
        }
    }

    public void DisplayDualColor(Color A_Color1, Color A_Color2)
    {
        this.pictureBoxColor1.BackColor = A_Color1;
        this.pictureBoxColor2.BackColor = A_Color2;
        GC.KeepAlive(this);
    }

    public unsafe void DisplayDualColor(MAT_RGBA_COLOR * A_Color1, MAT_RGBA_COLOR * A_Color2)
    {
        // The integer passed to ColorTranslator.FromWin32 is read with red in the low byte, then
        // green, then blue.
        Color xColor1 = System.Drawing.ColorTranslator.FromWin32(HT._CNV.SAR_RGBtoInt32(A_Color1));
        this.pictureBoxColor1.BackColor = xColor1;

        Color xColor2 = System.Drawing.ColorTranslator.FromWin32(HT._CNV.SAR_RGBtoInt32(A_Color2));
        this.pictureBoxColor2.BackColor = xColor2;
        GC.KeepAlive(this);
    }

    public void InitDualColor()
    {
        // Transparent lets the parent's background show through both halves.
        Color xColor1 = System.Drawing.Color.Transparent;
        this.pictureBoxColor1.BackColor = xColor1;

        Color xColor2 = System.Drawing.Color.Transparent;
        this.pictureBoxColor2.BackColor = xColor2;
        GC.KeepAlive(this);
    }

    public void ResizeInParent()
    {
        Point xPoint1 = new Point(0, 0);
        this.pictureBoxColor1.Location = xPoint1;

        // With the designer size of 41 by 20, the left box gets 41 / 2 = 20 pixels of width.
        Size xSize1 = new Size(this.Width / 2, this.Height);
        this.pictureBoxColor1.Size = xSize1;

        Point xPoint2 = new Point(this.pictureBoxColor1.Width , 0);
        this.pictureBoxColor2.Location = xPoint2;

        // The right box takes the remainder, 41 - 20 = 21, so an odd pixel goes to the right and
        // the two boxes always cover the full width.
        Size xSize2 = new Size(this.Width - this.pictureBoxColor1.Width, this.Height);
        this.pictureBoxColor2.Size = xSize2;

        GC.KeepAlive(this);
    }

    public void DisplayDualColor1(Color A_Color)
    {
        // Sets one side only and leaves the other color as it was.
        this.pictureBoxColor1.BackColor = A_Color;
        GC.KeepAlive(this);
    }

    public void DisplayDualColor2(Color A_Color)
    {
        this.pictureBoxColor2.BackColor = A_Color;
        GC.KeepAlive(this);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    [HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Sits in finally so the base control is disposed even if disposing components
                // throws.
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.pictureBoxColor1 = new System.Windows.Forms.PictureBox();
        this.pictureBoxColor2 = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor2)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBoxColor1
        // 
        this.pictureBoxColor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
        this.pictureBoxColor1.Location = new System.Drawing.Point(0, 0);
        this.pictureBoxColor1.Margin = new System.Windows.Forms.Padding(0);
        this.pictureBoxColor1.Name = "pictureBoxColor1";
        this.pictureBoxColor1.Size = new System.Drawing.Size(20, 20);
        this.pictureBoxColor1.TabIndex = 44;
        this.pictureBoxColor1.TabStop = false;
        // 
        // pictureBoxColor2
        // 
        this.pictureBoxColor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
        this.pictureBoxColor2.Location = new System.Drawing.Point(20, 0);
        this.pictureBoxColor2.Margin = new System.Windows.Forms.Padding(0);
        this.pictureBoxColor2.Name = "pictureBoxColor2";
        this.pictureBoxColor2.Size = new System.Drawing.Size(20, 20);
        this.pictureBoxColor2.TabIndex = 45;
        this.pictureBoxColor2.TabStop = false;
        // 
        // Dlg_WU_DualColorCtrl
        // 
        this.Controls.Add(this.pictureBoxColor2);
        this.Controls.Add(this.pictureBoxColor1);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.MaximumSize = new System.Drawing.Size(41, 20);
        this.MinimumSize = new System.Drawing.Size(41, 20);
        this.Name = "Dlg_WU_DualColorCtrl";
        this.Size = new System.Drawing.Size(41, 20);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor2)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
